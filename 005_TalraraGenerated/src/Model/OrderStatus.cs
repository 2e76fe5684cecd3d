/*
 * Holds the four order states that the JSON converters map to and from lowercase strings.
 */
namespace Talrara.Generated.Model;

public enum OrderStatus { Pending = 1, Paid = 2, Failed = 3, Cancelled = 4 }
