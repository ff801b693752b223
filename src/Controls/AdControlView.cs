/*
 * Empty Xamarin.Forms View subclass with no properties, layout or drawing of its own.
 */
using Xamarin.Forms;

namespace XTxT.Controls
{
    public class AdControlView : View
    {
        public AdControlView()
        {
        }
    }
}
