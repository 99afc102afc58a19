/*
 * An Entry subclass that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    public class EntryDoneKeyboard : Entry
    {
        public EntryDoneKeyboard()
        {
            
        }
    }
}
