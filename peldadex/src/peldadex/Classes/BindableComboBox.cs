/*
 * Pushes a selection the user commits into each SelectedItem binding set to update on property
 * change, then reads it back from the source.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace peldadex.Classes
{
    public class BindableComboBox: ComboBox
    {

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            var bindings = this.DataBindings.Cast<Binding>().Where(
                x => x.PropertyName == "SelectedItem" &&
                x.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged);
            foreach (var binding in bindings)
            {
                // Writing then reading keeps the shown item in step with whatever the source kept.
                binding.WriteValue();
                binding.ReadValue();
            }
        }

    }
}
