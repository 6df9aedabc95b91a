// Stand-in for the hiding layer the program's strings and resource names were put behind. It is
// not decoded or rebuilt: LHUhhThsJ hands back the id's digits (4592 gives "4592"), and the
// layer's start-up does nothing. So the designer's resource keys and control names are those
// digits, a manifest image looked up by a hidden name is not found, and a path part that comes
// from a hidden string is the digits.
namespace j6KeG6WIyjJECBvLYO
{
    internal static class kP2iOJJ6xMOrXX3IpF
    {
        internal static string LHUhhThsJ(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace MEh24WXtRqpHNYZeD7
{
    internal static class f3gXbPaYWXbSSrv4Bx
    {
        internal static void m64Xi6WzDHnl7()
        {
        }
    }
}
