/*
 * Prints the speech code of each SpeechToTextApiType name given as an argument.
 */
#:project ../002_GarleVan/src/GarleVan.csproj
using GarleVan.AppModels;

foreach (var name in args)
    System.Console.WriteLine(Symptom.GetSpeechToType_Text(System.Enum.Parse<SpeechToTextApiType>(name)));
