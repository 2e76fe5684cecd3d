/*
 * Lists the two quote scopes, numbered 1 and 2 explicitly.
 */
namespace Talrara.Generated.Model;

public enum QuoteScope { SupplyOnly = 1, SupplyAndFix = 2 }
