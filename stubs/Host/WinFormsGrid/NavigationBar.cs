// Stand-in for the host program's navigation bar groups, items and links (on the DevExpress navigation bar), written from the add-in's calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace BrariVan.Application.Framework.WinForms
{
    public enum NavBarGroupStyle
    {
        LargeIconsText
    }

    public class BrariVanNavBarGroup : NavBarGroup
    {
    }

    public class NavBarItemLink : NavBarItemLinkBase
    {
        public NavBarItemLink(BrariVanNavBarItem item)
            : base(item)
        {
        }
    }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLinkBase link)
        {
            Link = link;
        }

        public NavBarItemLinkBase Link { get; private set; }
    }

    /// A navigation bar item whose link clicks raise LinkClicked. The item listens to the clicks
    /// of the bar it was added to (the bar is known once the item is in its Items).
    public class BrariVanNavBarItem : NavBarItem
    {
        private EventHandler<NavBarLinkEventArgs> _linkClicked;
        private NavBarControl _listenedBar;

        public event EventHandler<NavBarLinkEventArgs> LinkClicked
        {
            add
            {
                _linkClicked += value;
                ListenToBar();
            }
            remove
            {
                _linkClicked -= value;
            }
        }

        private void ListenToBar()
        {
            if (NavBar == null || NavBar == _listenedBar)
            {
                return;
            }
            if (_listenedBar != null)
            {
                _listenedBar.MouseClick -= NavBar_MouseClick;
            }
            _listenedBar = NavBar;
            _listenedBar.MouseClick += NavBar_MouseClick;
        }

        private void NavBar_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !Enabled || _linkClicked == null)
            {
                return;
            }
            foreach (NavBarItemLinkBase link in Links)
            {
                if (_listenedBar.GetLinkBounds(link).Contains(e.Location))
                {
                    _linkClicked(this, new NavBarLinkEventArgs(link));
                    return;
                }
            }
        }
    }

    public static class BrariVanNavigationBar
    {
        /// The link's bounds in the coordinates of the navigation bar's parent; empty when the link is not shown.
        public static Rectangle GetLinkRect(NavBarItemLink link)
        {
            NavBarControl navBar = link.Item.NavBar;
            if (navBar == null)
            {
                return Rectangle.Empty;
            }
            Rectangle bounds = navBar.GetLinkBounds(link);
            if (!bounds.IsEmpty)
            {
                bounds.Offset(navBar.Location);
            }
            return bounds;
        }

        public static void MakeLinkVisible(NavBarItemLink link)
        {
            NavBarControl navBar = link.Item.NavBar;
            if (navBar != null)
            {
                navBar.MakeLinkVisible(link);
            }
        }
    }
}
