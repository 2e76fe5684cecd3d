/*
 * Seven icon names numbered from 1, so the default 0 is unnamed.
 */
namespace Talrara.Generated.Model;

public enum IconName { Alert = 1, Clock = 2, Layers = 3, Doc = 4, Upload = 5, Building = 6, Check = 7 }
