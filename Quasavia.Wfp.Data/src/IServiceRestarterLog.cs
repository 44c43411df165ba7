/*
 * Receives service-restart progress: log entries, a percent value and a success result.
 */
namespace Quasavia.Wfp.Data
{
    public interface IServiceRestarterLog
    {
        void Write(string entry);
        
        void SetPercentDone(int value);
        
        void SetResult(bool ok);
    }
}
