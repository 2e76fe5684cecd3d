/*
 * Six tones numbered 1 to 6; the default 0 is not the Default member.
 */
namespace Talrara.Generated.Model;

public enum Tone { Default = 1, Ok = 2, Warn = 3, Danger = 4, Info = 5, Muted = 6 }
