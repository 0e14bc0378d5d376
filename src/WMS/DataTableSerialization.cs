/*
 * Declares an empty class with no members in WMS.
 */
using System.Windows.Forms;

namespace WMS
{
    public class DataTableSerialization
    {
    }
}
