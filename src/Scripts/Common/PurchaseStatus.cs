/*
 * Three outcomes a purchase can report: Success, Failed, Completed.
 */
namespace Zalvevex.Common
{
    public enum PurchaseStatus
    {
        Success,
        Failed,
        Completed
    }
}
