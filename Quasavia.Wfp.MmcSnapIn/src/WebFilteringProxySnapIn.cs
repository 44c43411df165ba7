using System.Drawing;
using Microsoft.ManagementConsole;

namespace Quasavia.Wfp.MmcSnapIn
{
    /// <summary>
    /// The snap-in that MMC creates: its root is the main node with the policy list and the
    /// Monitoring node below it.
    /// </summary>
    [SnapInSettings("{28097c38-02e4-4dc9-9e66-b2071bcacfb7}",
        DisplayName = "Web Filtering Proxy",
        Description = "Manages the settings, filtering policies and services of the Web Filtering Proxy.")]
    public class WebFilteringProxySnapIn : SnapIn
    {
        /// <summary>
        /// Highest image index that the nodes and actions use (see IconIndexes).
        /// </summary>
        private const int LastImageIndex = 21;

        public WebFilteringProxySnapIn()
        {
            // there is no icon art, so each index holds a blank image
            for (int i = 0; i <= LastImageIndex; i++)
            {
                SmallImages.Images.Add(new Bitmap(16, 16));
                LargeImages.Images.Add(new Bitmap(32, 32));
            }

            RootNode = new MainNode();
        }
    }
}
