/*
 * Declares a formatter returning an object's current values as text.
 */
using System.Text;

namespace WindowsFormsApplication1.BLL
{
    public interface IDisplay
    {
        StringBuilder Display();
    }
}
