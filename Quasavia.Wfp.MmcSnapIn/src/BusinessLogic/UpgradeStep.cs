/*
 * Base class for one upgrade step taken from an older installation folder, whose folder name
 * becomes _version (for a folder named 4.2 it is "4.2"). Check and Upgrade call the overridable
 * implementation and then append a "-----" separator. If the implementation throws, the separator
 * is not added and the exception reaches the caller. Derived steps must override both Impl
 * methods, since the base versions throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Quasavia.Wfp.MmcSnapIn.BusinessLogic
{
    public class UpgradeStep
    {
        protected string _folder;
        protected string _version;

        public UpgradeStep(string folder)
        {
            _folder = folder;
            _version = new DirectoryInfo(folder).Name;
        }

        public void Check(List<string> log)
        {
            CheckImpl(log);
            log.Add("-----");
        }

        public void Upgrade(List<string> log)
        {
            Thread.Sleep(500);

            UpgradeImpl(log);
            log.Add("-----");
        }

        protected virtual void CheckImpl(List<string> log)
        {
            Thread.Sleep(500);
            throw new Exception("panic: CheckImpl not overridden");
        }

        protected virtual void UpgradeImpl(List<string> log)
        {
            Thread.Sleep(500);
            throw new Exception("panic: UpgradeImpl not overridden");
        }
    }
}
