/*
 * Two onboarding steps, Account as 1 then Project as 2; 0 is neither.
 */
namespace Talrara.Generated.Model;

public enum OnboardingStep { Account = 1, Project = 2 }
