using Talrara.Generated.Model;
using System;

namespace Talrara.Generated.Model
{
    /// <summary>
    /// A converter for StaffRole
    /// </summary>
    public static class StaffRoleValueConverter
    {
        /// <summary>
        /// Returns a StaffRole from the given string, or throws an exception if an unknown value is provided
        /// </summary>
        public static StaffRole FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "Admin" or " admin" is not recognised; a
            // null value throws NullReferenceException rather than the exception below.
            if (value.Equals("support"))
                return StaffRole.Support;
        
            if (value.Equals("finance"))
                return StaffRole.Finance;
        
            if (value.Equals("admin"))
                return StaffRole.Admin;
        
            if (value.Equals("owner"))
                return StaffRole.Owner;
        
            // Unknown strings raise NotImplementedException, not ArgumentException, so callers
            // catching argument errors will not catch this.
            throw new NotImplementedException($"Could not convert value to type StaffRole: '{value}'");
        }
        /// <summary>
        /// Returns a StaffRole from the given string, or null if the provided value not known
        /// </summary>
        public static StaffRole? FromStringOrDefault(string value)
        {
            if (value.Equals("support"))
                return StaffRole.Support;
        
            if (value.Equals("finance"))
                return StaffRole.Finance;
        
            if (value.Equals("admin"))
                return StaffRole.Admin;
        
            if (value.Equals("owner"))
                return StaffRole.Owner;
        
            return null;
        }

        /// <summary>
        /// Returns the JSON value of the given StaffRole, or throws an exception if an unknown value is provided
        /// </summary>
        public static string ToJsonValue(StaffRole value)
        {
            // Each string here must stay identical to the one accepted by FromString, or a written
            // role will not read back.
            if (value == Model.StaffRole.Support)
                return "support";
        
            if (value == Model.StaffRole.Finance)
                return "finance";
        
            if (value == Model.StaffRole.Admin)
                return "admin";
        
            if (value == Model.StaffRole.Owner)
                return "owner";
        
            // Reached only for a StaffRole value outside the four named members, for example one
            // cast from an integer.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
