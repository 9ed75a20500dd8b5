/*
 * Lists the three login modes; Doctor is the default value.
 */
namespace GarleVan.AppModels
{
    public enum LoginModeEnum
    {
        Doctor, Nurse, Patient
    }
}
