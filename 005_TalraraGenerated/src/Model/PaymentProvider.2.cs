/*
 * Two payment providers, Manual as 1 and Wayl as 2; the default 0 names neither.
 */
namespace Talrara.Generated.Model;

public enum PaymentProvider { Manual = 1, Wayl = 2 }
