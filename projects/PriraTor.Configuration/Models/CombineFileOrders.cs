/*
 * Type of ApplicationConfiguration.LastCombineFileOrder, which starts at value 0.
 */
namespace PriraTor.Configuration.Models;

public enum CombineFileOrders
{
}
