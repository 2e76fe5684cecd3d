/*
 * Two mix methods, Aci211Plain as 1 and Aci211Wr as 2; 0 names neither.
 */
namespace Talrara.Generated.Model;

public enum MixMethod { Aci211Plain = 1, Aci211Wr = 2 }
