using System;

namespace Talrara.Generated.Model
{
    public partial class ApprovalStep
    {
        /// <summary>
        /// Defines State
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// Enum Done for value: done
            /// </summary>
            Done = 1,

            /// <summary>
            /// Enum Current for value: current
            /// </summary>
            Current = 2,

            /// <summary>
            /// Enum Todo for value: todo
            /// </summary>
            Todo = 3
        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum StateEnumFromString(string value)
        {
            if (value.Equals("done"))
                return StateEnum.Done;

            if (value.Equals("current"))
                return StateEnum.Current;

            if (value.Equals("todo"))
                return StateEnum.Todo;

            throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="StateEnum"/>
        /// </summary>
        public static StateEnum? StateEnumFromStringOrDefault(string value)
        {
            if (value.Equals("done"))
                return StateEnum.Done;

            if (value.Equals("current"))
                return StateEnum.Current;

            if (value.Equals("todo"))
                return StateEnum.Todo;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="StateEnum"/> to the json value
        /// </summary>
        public static string StateEnumToJsonValue(StateEnum value)
        {
            if (value == StateEnum.Done)
                return "done";

            if (value == StateEnum.Current)
                return "current";

            if (value == StateEnum.Todo)
                return "todo";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

    }
}
