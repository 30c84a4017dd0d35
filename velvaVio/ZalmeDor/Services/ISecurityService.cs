/*
 * Checks the permissions an object requests and returns whether access is granted.
 */
namespace ZalmeDor.Services
{
    public interface ISecurityService
    {
        bool CheckRequestPermission(object obj);
    }
}
