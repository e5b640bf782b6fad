/*
 * Declares a delegate type for methods taking Hashtable_my search data and returning a Hashtable.
 */
using System.Windows.Forms;
using System.Collections;

namespace オークション
{
	public partial class Form1 : Form
	{
    /// <summary>
    /// Nested in Form1, so outside code names it Form1.get_oku_delegate.
    /// </summary>
    public delegate Hashtable get_oku_delegate(Hashtable_my Search_data);
    }
}
