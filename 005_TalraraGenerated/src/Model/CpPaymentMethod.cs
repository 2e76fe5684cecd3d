/*
 * Three payment methods, 1 to 3; zero is not a method.
 */
namespace Talrara.Generated.Model;

public enum CpPaymentMethod
{
    CpPaymentMethodCash = 1,
    CpPaymentMethodTransfer = 2,
    CpPaymentMethodOwnerDirect = 3,
}
