using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace Converter
{
    public partial class Logic : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        //Validate if only Valid numbers are entered
        private bool ValidateInput(int count)
        {
            //Regex pattern to validate number
            Regex rgx = new Regex(@"^\d+(\.\d+)?$");
            // Rejects empty text, signs, leading or trailing dots, and surrounding spaces; "3.5"
            // passes, "3." fails.
            return (rgx.IsMatch(textBox[count].Text));
        }
        
    }
}
