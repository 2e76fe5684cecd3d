/*
 * Declares NotifyCap with Weather and Costplus, numbered from 1.
 */
namespace Talrara.Generated.Model;

public enum NotifyCap { Weather = 1, Costplus = 2 }
