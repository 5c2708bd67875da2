/*
 * COM contract for the translator. Callers load a map from an object or an XML string, then
 * Translate reads through an ISourceAdaptor and writes through an IDestinationAdaptor. Each call
 * returns an ITranslatorResult, and three events cover map loading and translation start and end.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.XmlMap.ComInterfaces
{

    [ComVisible(true)]
    [GuidAttribute("87EA8583-AD88-416C-9F5C-C91456782702")]
    public interface IMappedTranslator
    {
        event EventHandler<MapEventArgs> MapLoaded;

        event EventHandler<TranslatorEventArgs> TranslationStarted;

        event EventHandler<TranslatorEventArgs> TranslationComplete;

        string Version { get; }

        XmlEncoding Encoding { get; set; }

        IReplaceablesList ReplaceablesList { get; }

        ITranslatorResult LoadMap(object map);

        ITranslatorResult LoadMapXml(string mapXml);

        ITranslatorResult Translate(ISourceAdaptor source, IDestinationAdaptor destination);
    }

}
