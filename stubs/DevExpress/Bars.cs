// Stand-in for DevExpress.XtraBars: a ribbon that shows its pages' visible groups and their visible items as buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public int LargeImageIndex { get; set; } = -1;
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public Image Image { get; set; }
    }

    public class BarItem : Component
    {
        private string caption = "";
        public string Caption
        {
            get { return caption; }
            set { caption = value; CaptionChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler CaptionChanged;
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }
    }

    public class BarButtonItem : BarItem { }

    public class BarStaticItem : BarItem { }

    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }

    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonToolbar { public bool ShowCustomizeItem { get; set; } = true; }

    public class RibbonControl : FlowLayoutPanel, ISupportInitialize
    {
        public RibbonControl() { Dock = DockStyle.Top; Height = 130; }
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        public BarItem ExpandCollapseItem { get; } = new BarItem();
        public BarEditItem SearchEditItem { get; } = new BarEditItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public ImageCollection LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public RibbonToolbar Toolbar { get; } = new RibbonToolbar();

        public void BeginInit() { }

        /// <summary>Lays out, page by page, each visible group with a button for each item link that is not Never.</summary>
        public void EndInit()
        {
            // Buttons are built only here, so items, captions or group visibility changed after
            // EndInit show only after another EndInit, whereas a DevExpress ribbon updates as they
            // change.
            Controls.Clear();
            // All pages' groups go into one panel in this stub; a DevExpress ribbon shows only the
            // selected page's groups.
            foreach (var group in Pages.SelectMany(p => p.Groups).Where(g => g.Visible))
            {
                var box = new GroupBox { Text = group.Text, AutoSize = true, Name = group.Name };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
                // OnlyInCustomizing items get buttons too, though DevExpress shows them only while
                // the ribbon is being customized.
                foreach (var item in group.ItemLinks.Where(i => i.Visibility != BarItemVisibility.Never))
                {
                    var button = new Button { Text = item.Caption, Name = item.Name, AutoSize = true, Tag = item };
                    button.Click += (s, e) => item.PerformClick();
                    buttons.Controls.Add(button);
                }
                box.Controls.Add(buttons);
                Controls.Add(box);
            }
        }
    }
}
