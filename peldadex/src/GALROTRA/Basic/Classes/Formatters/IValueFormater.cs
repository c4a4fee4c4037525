/*
 * Formats any object as a string, optionally using a format string.
 */
namespace GALROTRA.Basic.Classes.Formatters
{
    public interface IValueFormater
    {
        string Format(object o);
        string Format(object o, string format);
    }
}
