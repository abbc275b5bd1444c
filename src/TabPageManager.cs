using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// タブページ　コントロールの管理
    /// Keeps every page of a TabControl as it stood when the manager was built, keyed by the
    /// page's Tag value, so a page can still be found after it was removed from the control.
    /// </summary>
    internal class TabPageManager
    {
        /// <summary>
        /// One kept page.
        /// </summary>
        internal class TabPageInfo
        {
            public TabPage TabPage { get; set; }
        }

        /// <summary>
        /// Tag value of the page to its info.
        /// </summary>
        internal Dictionary<int, TabPageInfo> TabPageInfos { get; } = new Dictionary<int, TabPageInfo>();

        public TabPageManager(TabControl tabControl)
        {
            foreach (TabPage page in tabControl.TabPages)
            {
                TabPageInfos[Convert.ToInt32(page.Tag)] = new TabPageInfo { TabPage = page };
            }
        }
    }
}
