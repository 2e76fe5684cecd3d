/*
 * Nine measurement units from cubicMetre as 1 to litre as 9; 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum Unit { cubicMetre = 1, squareMetre = 2, linearMetre = 3, kilogram = 4, tonne = 5, each = 6, day = 7, hour = 8, litre = 9 }
