/*
 * Declares an empty marker interface and another that exposes a read-only session ID.
 */
namespace Zallavel.Software.Framework.BaseInterfaces
{
    public interface IClassInfo
    {
    }

    public interface ICustomProcTools
    {
        string SessionID { get; }
    }
}
