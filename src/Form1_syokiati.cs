using System.Windows.Forms;
using Microsoft.Win32;

namespace オークション
{
    public partial class Form1
    {

    }
}
