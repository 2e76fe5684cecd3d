/*
 * Two plan types, Individual as 1 and Institutional as 2; 0 is neither.
 */
namespace Talrara.Generated.Model;

public enum PlanType { Individual = 1, Institutional = 2 }
