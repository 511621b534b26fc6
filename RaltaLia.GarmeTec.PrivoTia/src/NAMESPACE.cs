/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace RaltaLia.GarmeTec.PrivoTia
{
    public class NAMESPACE
    {
        public NAMESPACE()
        {
        }
    }
}
