/*
 * Gives the base SMF conversion command handler a converter built from the SMF converter path in
 * the application's conversion traits; the class adds nothing beyond this constructor.
 */
namespace BraraTia.SoundMaker.Windows.Forms.CommandHandlers {
    using BraraTia.SoundFoundation.Commands;
    using BraraTia.SoundFoundation.Conversion.BraraTiaBinary;
    using BraraTia.SoundMaker.Windows.Forms;

    public class QueryAndConvertSmfFileHandlerCafe : QueryAndConvertSmfFileHandler {
        public QueryAndConvertSmfFileHandlerCafe(IQueryCommandParameter queryParameter)
            : base(queryParameter) {
            // リソースパスを設定する
            SmfConverter = new SmfConverter(FormsApplicationCafe.Instance.Traits.ConversionTraits.SmfConverterPath);
        }
    }
}
