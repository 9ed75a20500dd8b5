/*
 * Declares view, yes/no, user-target and microphone enums across two namespaces; each defaults to
 * its first member.
 */
namespace GarleVan.Shared.AppModels
{
    public enum ViewType
    {
        Compact, Full
    }

    public enum YESNO
    {
        NA, YES, NO, SUBMIT
    }
}

namespace GarleVan.AppModels
{
    public enum UserTarget
    {
        Hospital, Home
    }

    public enum MicControl
    {
        None, Application, User

    }
}
