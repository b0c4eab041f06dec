// Stand-in for the Telerik phone controls: the frame, the list picker and its items, and the
// attached properties that the pages set on three animations. Nothing is animated here.
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Telerik.Windows.Controls
{
    public class RadPhoneApplicationFrame : PhoneApplicationFrame { }

    /// <summary>Shows its first item until another is picked.</summary>
    public class RadListPicker : Selector
    {
        public RadListPicker()
        {
            SelectedIndex = 0;
        }
    }

    public class RadListPickerItem : ContentControl { }

    public class RadContinuumAnimation
    {
        public static readonly DependencyProperty ContinuumElementProperty = new DependencyProperty();
    }

    public class RadSlideContinuumAnimation
    {
        public static readonly DependencyProperty HeaderElementProperty = new DependencyProperty();
        public static readonly DependencyProperty ApplicationHeaderElementProperty = new DependencyProperty();
    }

    public class RadTileAnimation
    {
        public static readonly DependencyProperty ContainerToAnimateProperty = new DependencyProperty();
    }
}
