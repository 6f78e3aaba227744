using System.ComponentModel;
using BrironexControls;

namespace BaseForms
{
    /// <summary>The Brironex button under its BaseForms name; RoundBorder rounds its corners.</summary>
    public class BrironexRoundButton : BrironexButton
    {
        public BrironexRoundButton(IContainer container) : base(container)
        {
        }
    }
}
