// Replacement for DevExpress XtraNavBar (NavBarControl with groups, items, links and custom draw) and XtraTab enums, written from the add-in's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabPageImagePosition
    {
        None,
        Near,
        Far,
        Center
    }
}

namespace DevExpress.XtraNavBar
{
    // Common part of groups and items: caption, name, image, appearance.
    public class NavElement : Component
    {
        private string _caption = string.Empty;
        private bool _visible = true;
        private Image _smallImage;

        public NavElement()
        {
            Appearance = new AppearanceObject();
        }

        public NavBarControl NavBar { get; internal set; }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; private set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value ?? string.Empty; NavBar?.Relayout(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; NavBar?.Relayout(); }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; NavBar?.Relayout(); }
        }
    }

    public class NavBarItem : NavElement
    {
        private bool _enabled = true;

        public NavBarItem()
        {
            Links = new NavLinkCollection();
        }

        public NavLinkCollection Links { get; private set; }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; NavBar?.Invalidate(); }
        }
    }

    // A link puts an item into a group; creating one registers it with its item.
    public class NavBarItemLinkBase
    {
        public NavBarItemLinkBase(NavBarItem item)
        {
            Item = item;
            item.Links.Add(this);
        }

        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
    }

    public class NavLinkCollection : IEnumerable<NavBarItemLinkBase>
    {
        private readonly List<NavBarItemLinkBase> _links = new List<NavBarItemLinkBase>();
        private readonly NavBarGroup _group;

        public NavLinkCollection()
        {
        }

        public NavLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public int Count
        {
            get { return _links.Count; }
        }

        // The link at the index, typed as whatever link class the caller created.
        public dynamic this[int index]
        {
            get { return _links[index]; }
        }

        public void Add(NavBarItemLinkBase link)
        {
            if (_group != null)
            {
                link.Group = _group;
            }
            _links.Add(link);
            _group?.NavBar?.Relayout();
        }

        public IEnumerator<NavBarItemLinkBase> GetEnumerator()
        {
            return _links.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NavBarGroup : NavElement
    {
        private bool _expanded;

        public NavBarGroup()
        {
            ItemLinks = new NavLinkCollection(this);
        }

        public NavLinkCollection ItemLinks { get; private set; }

        // The host's group-style value (large icons, small icons...); large styles draw taller links.
        public object GroupStyle { get; set; }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; NavBar?.Relayout(); }
        }
    }

    public class NavElementCollection<T> : IEnumerable<T> where T : NavElement
    {
        private readonly List<T> _items = new List<T>();
        private readonly NavBarControl _navBar;

        public NavElementCollection(NavBarControl navBar)
        {
            _navBar = navBar;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(T item)
        {
            item.NavBar = _navBar;
            _items.Add(item);
            _navBar.Relayout();
        }

        public void Clear()
        {
            _items.Clear();
            _navBar.Relayout();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // An explorer-style bar: group headers that open and close, each listing its item links.
    public class NavBarControl : Control, ISupportInitialize
    {
        private const int GroupHeight = 26;
        private const int LinkHeight = 22;
        private readonly List<Tuple<Rectangle, object>> _layout = new List<Tuple<Rectangle, object>>();
        private NavBarGroup _activeGroup;
        private NavBarItemLinkBase _hotLink;
        private int _updateCount;
        private int _scroll;

        public NavBarControl()
        {
            Groups = new NavElementCollection<NavBarGroup>(this);
            Items = new NavElementCollection<NavBarItem>(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
        }

        public event CustomDrawNavBarElementEventHandler CustomDrawLink;

        public NavElementCollection<NavBarGroup> Groups { get; private set; }
        public NavElementCollection<NavBarItem> Items { get; private set; }
        public XPExplorerBarViewInfoRegistrator View { get; set; }

        public NavBarGroup ActiveGroup
        {
            get { return _activeGroup; }
            set
            {
                _activeGroup = value;
                if (value != null)
                {
                    value.Expanded = true;
                }
                Relayout();
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
            {
                _updateCount--;
            }
            Relayout();
        }

        // Bounds of the link in client coordinates, or an empty rectangle when it is not shown.
        public Rectangle GetLinkBounds(NavBarItemLinkBase link)
        {
            Tuple<Rectangle, object> entry = _layout.FirstOrDefault(e => e.Item2 == link);
            return entry == null ? Rectangle.Empty : entry.Item1;
        }

        // Opens the link's group and scrolls so that the link is in view.
        public void MakeLinkVisible(NavBarItemLinkBase link)
        {
            if (link.Group != null && !link.Group.Expanded)
            {
                link.Group.Expanded = true;
            }
            Rectangle bounds = GetLinkBounds(link);
            if (bounds.IsEmpty)
            {
                return;
            }
            if (bounds.Top < 0)
            {
                _scroll += bounds.Top;
            }
            else if (bounds.Bottom > ClientSize.Height)
            {
                _scroll += bounds.Bottom - ClientSize.Height;
            }
            Relayout();
        }

        internal void Relayout()
        {
            if (_updateCount > 0)
            {
                return;
            }
            _layout.Clear();
            int y = -_scroll;
            foreach (NavBarGroup group in Groups.Where(g => g.Visible))
            {
                _layout.Add(Tuple.Create(new Rectangle(0, y, Width, GroupHeight), (object)group));
                y += GroupHeight;
                if (!group.Expanded)
                {
                    continue;
                }
                foreach (NavBarItemLinkBase link in group.ItemLinks.Where(l => l.Item.Visible))
                {
                    _layout.Add(Tuple.Create(new Rectangle(0, y, Width, LinkHeight), (object)link));
                    y += LinkHeight;
                }
                y += 4;
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Tuple<Rectangle, object> entry in _layout)
            {
                var group = entry.Item2 as NavBarGroup;
                if (group != null)
                {
                    PaintGroup(e.Graphics, group, entry.Item1);
                }
                else
                {
                    PaintLink(e.Graphics, (NavBarItemLinkBase)entry.Item2, entry.Item1);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var link = HitTest(e.Location) as NavBarItemLinkBase;
            NavBarItemLinkBase hot = link != null && link.Item.Enabled ? link : null;
            if (hot != _hotLink)
            {
                _hotLink = hot;
                Cursor = hot != null ? Cursors.Hand : Cursors.Default;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hotLink = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // A click on a group header opens or closes it; link clicks are for the items' owners (GetLinkBounds).
            var group = HitTest(e.Location) as NavBarGroup;
            if (group != null)
            {
                group.Expanded = !group.Expanded;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int total = _layout.Count == 0 ? 0 : _layout.Max(l => l.Item1.Bottom) + _scroll;
            _scroll = Math.Max(0, Math.Min(Math.Max(0, total - ClientSize.Height), _scroll - e.Delta / 4));
            Relayout();
        }

        private object HitTest(Point point)
        {
            Tuple<Rectangle, object> entry = _layout.FirstOrDefault(l => l.Item1.Contains(point));
            return entry == null ? null : entry.Item2;
        }

        private void PaintGroup(Graphics graphics, NavBarGroup group, Rectangle bounds)
        {
            using (var brush = new SolidBrush(SystemColors.ControlLight))
            {
                graphics.FillRectangle(brush, bounds);
            }
            graphics.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
            using (var font = new Font(Font, FontStyle.Bold))
            {
                var textBounds = new Rectangle(bounds.X + 8, bounds.Y, bounds.Width - 28, bounds.Height);
                TextRenderer.DrawText(graphics, group.Caption, font, textBounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(graphics, group.Expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(bounds.Right - 20, bounds.Y, 16, bounds.Height), SystemColors.ControlDark, TextFormatFlags.VerticalCenter);
            }
        }

        private void PaintLink(Graphics graphics, NavBarItemLinkBase link, Rectangle bounds)
        {
            NavBarItem item = link.Item;
            int x = bounds.X + 12;
            if (item.SmallImage != null)
            {
                graphics.DrawImage(item.SmallImage, x, bounds.Y + (bounds.Height - 16) / 2, 16, 16);
            }
            x += 22;
            Font font = item.Appearance.HasFont ? item.Appearance.Font : Font;
            if (link == _hotLink)
            {
                font = new Font(font, FontStyle.Underline);
            }
            Size textSize = TextRenderer.MeasureText(item.Caption, font);
            var caption = new Rectangle(x, bounds.Y + (bounds.Height - textSize.Height) / 2, Math.Min(textSize.Width, Math.Max(0, bounds.Right - x)), textSize.Height);
            TextRenderer.DrawText(graphics, item.Caption, font, caption, item.Enabled ? SystemColors.HotTrack : SystemColors.GrayText, TextFormatFlags.NoPadding);
            var appearance = new AppearanceObject { Font = font };
            CustomDrawLink?.Invoke(this, new CustomDrawNavBarElementEventArgs(graphics, new NavLinkInfoArgs(link, caption), appearance, bounds));
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class XPExplorerBarViewInfoRegistrator
    {
    }

    public class NavLinkInfoArgs
    {
        public NavLinkInfoArgs(NavBarItemLinkBase link, Rectangle captionRectangle)
        {
            Link = link;
            CaptionRectangle = captionRectangle;
        }

        public NavBarItemLinkBase Link { get; private set; }
        public Rectangle CaptionRectangle { get; private set; }
    }

    // Drawing of a link after the bar painted it: the handler may paint more into the bounds.
    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        public CustomDrawNavBarElementEventArgs(Graphics graphics, object objectInfo, AppearanceObject appearance, Rectangle realBounds)
        {
            Graphics = graphics;
            ObjectInfo = objectInfo;
            Appearance = appearance;
            RealBounds = realBounds;
        }

        public Graphics Graphics { get; private set; }
        public object ObjectInfo { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle RealBounds { get; private set; }
    }

    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);
}
