/*
 * Three layout kinds numbered from 1; the default 0 is not Legacy.
 */
namespace Talrara.Generated.Model;

public enum LayoutKind { Legacy = 1, CompoundTypes = 2, BuildingFloors = 3 }
