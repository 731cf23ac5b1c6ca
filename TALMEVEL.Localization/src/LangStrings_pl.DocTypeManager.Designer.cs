namespace TALMEVEL.Localization.Resources.Talmevel {
    internal partial class LangStrings_pl {
        
        /// <summary>
        ///   Data typu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeDateTime {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tekst (wieowersz)
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeMultiline {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeMultiline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Liczba
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeNumeric {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tekst
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeAttributeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Anuluj
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeBtnCancel {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeBtnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Zapisz
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeBtnSave {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeBtnSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ danych
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColStrDataType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColStrDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Długość
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColStrLength {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColStrLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wiersze
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeColStrRows {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeColStrRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Usuń
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeDelete {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeGrpBoxDoxType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeGrpBoxDoxType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Atrybuty
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeGrpBoyAttributes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeGrpBoyAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ danych: 
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeDatatType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeDatatType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dęługość: 
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeLength {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa: 
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wiersze: 
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeRows {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa:
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeLblDocTypeName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeLblDocTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ dokumentu zapisany
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg001Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ danych wpisany do atrybutu nie jest liczbą!
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg002Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Atrybut
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg003Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg003Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Długość wpisana do atrybutu nie jest liczbą!
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg004Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg004Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wiersze wpisane do atrybutu nie jest liczbą!
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg005Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg005Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ dokumentu jest już zapisany w systemie!
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg006Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg006Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dodaj Typ dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmAddDocTypeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmAddDocTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zmień atrybut
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeBtnAttributeRename {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnAttributeRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zamknij
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeBtnClose {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pobierz nazwę typu dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeBtnGetDocTypeNameText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnGetDocTypeNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeColName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Atrybuty typu dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxAttributes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxDoxType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxDoxType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nowa nazwa atrybutu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameNew {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stara nazwa atrybutu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameOld {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameOld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nowa nazwa typu dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameNew {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stara nazwa typu dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameOld {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameOld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa typu dokumentu zmieniona na: 
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg001Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ dokumentu jest już zapisany w systemie!
        ///
        ///(Aktualizacja nazwy nie udana)
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg002Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Atrybut dla tego typu dokumentu o takiej nazwie nie istnieje!
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg003Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg003Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;{0}&quot; zmienono nazwę na: 
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg004Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg004Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Atrybut nie zmieniony!
        ///
        ///(Aktualizacja nazwy nie udana)
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg005Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg005Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zmień Typ dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmChangeDocTypeText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmChangeDocTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Utwórz
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnAdd {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Zmień
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnChange {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Zamknij
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnClose {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Usuń
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerBtnDelete {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColName {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ danych
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColStrDataType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Długość
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColStrLength {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ilość wierszy
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerColStrRows {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrRows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Atrybuty dla typu dokumentu
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerLblAttributes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerLblAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typy dokumentów
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerLblDocTypes {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerLblDocTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System typów dokumentów
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerLblSystemDocType {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerLblSystemDocType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typ dokumenu usunięto z repozytorium TALMEVEL.
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg001Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg001Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wybrany typ dokumentu jest używany przez dokument!
        ///
        ///Operacja usunięcia typu dokumentu przerwana.
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg002Text {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg002Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Typy dokumentów zarządanie
        /// </summary>
        internal static string FDXGUIDocTypeManagerFrmDocTypeManagerText {
            get {
                return ResourceManager.GetString("FDXGUIDocTypeManagerFrmDocTypeManagerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zamknij
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Pobierz
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadBtnDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wybierz pkt. menu (prawym przyciskiem myszy) na dokumencie/folderze, aby pobrać zaznaczone dokumenty.&lt;br/&gt;
        ///  TALMEVEL pobierze&lt;br/&gt;&lt;br/&gt;&lt;ul&gt;
        ///              &lt;li&gt;wszystkie wersje (pomocne dla archiwizacji) dokumentu&lt;/li&gt;&lt;li&gt; 
        ///              zaznaczone dokumenty i &lt;br/&gt;
        ///              wszystkie zaznaczone foldery.&lt;br/&gt;&lt;li&gt;Przyjmowane jest, że &lt;i&gt;system plików&lt;/i&gt; jest wystarczajco użyteczny, aby 
        ///              struktura katalogów wyjściowych była podobna do pierwotnej&lt;br/&gt;&lt;/li&gt;
        ///              &lt;li&gt;Dostęp do każdego folderu/pliku jest kontrolowany przez listę ACL&lt;br/&gt;
        ///                  &lt;ul&gt;&lt;li&gt;Sprawdzenie folderu/dokumentu oznacza:&lt;/li&gt; 
        ///                      &lt;ul&gt;
        ///                          &lt;li&gt;Nie masz bezpośredniego dostępu&lt;/li&gt;
        ///                          &lt;li&gt;TALMEVEL nie będzie przeszukiwać hierarchi w poszukiwaniu dokumentów&lt;/li&gt;
        ///                          &lt;li&gt;Nadal możesz pobrać chęĂŚ&lt;/li&gt;
        ///                      &lt;/ul&gt;
        ///  P [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadFDBDescription {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadFDBDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pobranie
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadGrpBoxDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadGrpBoxDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Folder pobrań
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadLblDownloadDir {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadLblDownloadDir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pobierz dokumenty
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadText {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pobieranie zakończone.
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pobieranie dokumentów
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Błąd
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentDownloadTextMsgDlg003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zaznacz wszystko
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCheckAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCheckAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Zamknij
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zwiń drzewo
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCollapseAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCollapseAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;Pobierz
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rozwiń drzewo
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnExpandAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnExpandAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odznacz wszystko
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerBtnUncheckAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnUncheckAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Uwaga, pomyślnie usunięto dokumenty: {0} 
        ///but niemożliwe usunięcie dokumentów {1}.
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Uwaga, pomyślnie usunięto foldery: {0} 
        ///but niemożliwe usunięcie folderów {1}.
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg002 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moje dokumenty
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDocumentsNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDocumentsNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moje ulubione
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyFavsNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyFavsNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moje TALMEVEL
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moje TALMEVEL
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNodeRootName {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNodeRootName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moje usuwane
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELRecycleNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELRecycleNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Archiwum
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerRootNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerRootNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Udostępnione dla mnie
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerSharesWithNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerSharesWithNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dokumenty
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerText {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Właściwości dostępu
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocACL {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocACL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Audyt lub zgodności
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocAuditCompliance {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocAuditCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pobierz
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocDownload {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Indeksuj i opublikuj
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocIndex {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Publikuj dokument
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocPublish {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocPublish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wkrótce dostępne
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolAuditCompliance {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolAuditCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Właściwości dostępu
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolderACL {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolderACL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Publiczny
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharePublic {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharePublic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wybrane na pulpicie
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharesNode {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharesNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Usuwanie trwale spowoduje że dokument jest niedosępny nawet dla Ciebie. Jest on jedynie miękko usunięty i NIE wpływa na pracę systemu
        /// </summary>
        internal static string DALSAVELGuiDocumentManagerMsgDlg001 {
            get {
                return ResourceManager.GetString("DALSAVELGuiDocumentManagerMsgDlg001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zamknij
        /// </summary>
        internal static string DALSAVELGuiInfoBtnOk {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoBtnOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyślij
        /// </summary>
        internal static string DALSAVELGuiInfoBtnSendLog {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoBtnSendLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Komponent
        /// </summary>
        internal static string DALSAVELGuiInfoColName {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoColName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wersja
        /// </summary>
        internal static string DALSAVELGuiInfoColVersion {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoColVersion", resourceCulture);
            }
        }
        
        internal static string DALSAVELGuiInfoLblCopyright {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoLblCopyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TALMEVEL Ein Firmen-Dokumenten-Managemanet 
        /// </summary>
        internal static string DALSAVELGuiInfoLblName {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoLblName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ogólna wersja:
        /// </summary>
        internal static string DALSAVELGuiInfoLblVersion {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoLblVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Informacje o TALMEVEL
        /// </summary>
        internal static string DALSAVELGuiInfoMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg001Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zapytanie o dziennik
        /// </summary>
        internal static string DALSAVELGuiInfoMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg002Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wysyłanie
        /// </summary>
        internal static string DALSAVELGuiInfoMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg003Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wysyłanie
        /// </summary>
        internal static string DALSAVELGuiInfoMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg004Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nie połączony z serwerem
        /// </summary>
        internal static string DALSAVELGuiInfoMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoMsgDlg005Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Informacje nt. programu
        /// </summary>
        internal static string DALSAVELGuiInfoText {
            get {
                return ResourceManager.GetString("DALSAVELGuiInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wystąpił problem z aktualizacją plików ponieważ kilka obiektów reprezentuje dokument {0}
        /// </summary>
        internal static string DALSAVELGuiJobListDocRepairMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg001Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operacji rozwiązania konfliktu z {0} dokumentami zostało zakończone. {1} dokumentów rozwiązano, {2} nie udało się dokończyć.
        /// </summary>
        internal static string DALSAVELGuiJobListDocRepairMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg002Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dokument {0} uaktualniony.
        /// </summary>
        internal static string DALSAVELGuiJobListDocRepairMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg003Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zarejestrowane w TALMEVEL jako {0} wierszy, jednak w rzeczywistości stworzone {1} obiektów
        ///
        ///Dokumnet {2}
        /// </summary>
        internal static string DALSAVELGuiJobListDocRepairMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg004Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zarejestrowane w TALMEVEL z MD5 {0}, fizycznie zarejestrowane z MD5 {1}
        /// </summary>
        internal static string DALSAVELGuiJobListDocRepairMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg005Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nie znaleziono plik fizyczny, jednak znaleziono dokument w repozytorium
        /// </summary>
        internal static string DALSAVELGuiJobListDocRepairMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListDocRepairMsgDlg006Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zamknij
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnClose {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Naprawa błędu
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnDoError {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnDoError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyczyść zaznaczenia
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnErrorReset {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnErrorReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Eksport
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnExport {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odśwież
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnRefresh {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zaznacz wszystko
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnSelectAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Odznacz wszystko
        /// </summary>
        internal static string DALSAVELGuiJobListsBtnUnSelectAll {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsBtnUnSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa dokumentu
        /// </summary>
        internal static string DALSAVELGuiJobListsColDocFullName {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColDocFullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data modyfikacji w TALMEVEL
        /// </summary>
        internal static string DALSAVELGuiJobListsColDocFxModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColDocFxModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data modyfikacji lokalna
        /// </summary>
        internal static string DALSAVELGuiJobListsColDocLocalModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColDocLocalModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nazwa folderu
        /// </summary>
        internal static string DALSAVELGuiJobListsColFolFullName {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColFolFullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data modyfikacji w TALMEVEL
        /// </summary>
        internal static string DALSAVELGuiJobListsColFolFxModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColFolFxModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data modyfikacji lokalna
        /// </summary>
        internal static string DALSAVELGuiJobListsColFolLocalModified {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsColFolLocalModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nic nie zaznaczono!
        ///
        ///Proszę zaznaczyć wpis do eksportu.
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg001Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg001Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Eksport do formatu XLSX nie powiodły się
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg002Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg002Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Eksport do formatu XLSX zakończone w : 
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg003Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg003Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Eksport do formatu XLSX
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg004Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg004Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Usunięcie problemu z folderem
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg005Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg005Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nieznany błąd, zapytaj administratora!
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg006Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg006Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lista Folderów i Dokumentów
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg007Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg007Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Naprawa wszystkich wynikowych błędów
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg008Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg008Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operacja została anulowana sprawdzić w administratora dlaczego!
        ///
        ///
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg009Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg009Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   tym
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg010Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg010Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   wszystkim
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg011Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg011Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ostrzeżenie, czy zresetować czy usunąć plik konfiguracji poprzednio zapamętanych wartości GUI?
        ///
        ///
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg012Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg012Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Folder
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg013Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg013Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dokument
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg014Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg014Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Liczba wierszy
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg015Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg015Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Liczba dokumentów
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg016Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg016Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Liczba folderów
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg017Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg017Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Błąd w TALMEVEL
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg018Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg018Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Błąd na serwerze
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg019Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg019Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Błąd lokalny
        /// </summary>
        internal static string DALSAVELGuiJobListsMsgDlg020Text {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsMsgDlg020Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dokumenty
        /// </summary>
        internal static string DALSAVELGuiJobListsTabDoc {
            get {
                return ResourceManager.GetString("DALSAVELGuiJobListsTabDoc", resourceCulture);
            }
        }
    }
}
