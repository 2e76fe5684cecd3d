/*
 * Five client platforms numbered 1 to 5; zero is unnamed.
 */
namespace Talrara.Generated.Model;

public enum NotifyPlatform { Android = 1, Ios = 2, Macos = 3, Windows = 4, Web = 5 }
