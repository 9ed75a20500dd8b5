/*
 * Lists the speaker volume actions; NA is the default value.
 */
namespace GarleVan.Common.AppModels
{
    public enum SpeakerVolumeAction
    {
        NA, Increase, Descrease, DirectSet
    }

}
