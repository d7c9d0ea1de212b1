using System.ComponentModel;
using System.Windows.Forms;

namespace TestNodeConsole
{
    /// <summary>
    /// Base of the property controls: shows and takes the values of one part of the config
    /// </summary>
    public class ConfigControl : UserControl
    {
        protected Config config;

        public ConfigControl(Config config)
        {
            this.config = config;
        }

        protected virtual void GetParameters()
        {
        }

        protected virtual bool CheckParameters()
        {
            return true;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (CheckParameters())
                GetParameters();
            else
                e.Cancel = true;
        }

        protected string GetControlValue(TextBox textBox)
        {
            return EmptyToNull(textBox.Text);
        }

        protected string GetControlValue(ComboBox comboBox)
        {
            return EmptyToNull(comboBox.Text);
        }

        protected string GetControlValue(NumericUpDown upDown)
        {
            return EmptyToNull(upDown.Text);
        }

        protected bool GetControlValue(CheckBox checkBox)
        {
            return checkBox.Checked;
        }

        static string EmptyToNull(string text)
        {
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
