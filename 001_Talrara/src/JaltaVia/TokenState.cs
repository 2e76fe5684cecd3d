/*
 * Declares two plain enums of named values with no behaviour.
 */
using System.Text.Json;

namespace JaltaVia;

public enum TokenState { Missing, Refused, Ready }

internal enum End { Bye, Silent, Closed, Failed, Unauthorized, Stopped, Throttled }
