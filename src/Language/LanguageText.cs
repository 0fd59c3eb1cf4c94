/*
 * Holds the program's interface texts as public static fields of LanguageText, each set once by
 * calling IniFile.IniReadValue with an INI section, a key and the English wording. Field
 * initializers run in the order written, all during type initialization, no later than the first
 * access to any field. After that, no field is read again unless other code assigns it, since none
 * is readonly or const. Some texts contain composite-format placeholders such as {0} and {1} that
 * callers fill with string.Format; the rest are plain captions, headings and messages. Sections
 * group the texts by screen: Main, Message, Utils, Splash, Preferences, About, Algoritm,
 * NewVersion, Registration and OnlineRegistrations.
 */
using System;
using System.Linq;
using CommonLibrary;

namespace SecureDataEraser.Language
{
    /// <summary>
    /// If IniFile.IniReadValue throws while any field below is being set, the runtime wraps the
    /// error in a TypeInitializationException. Every later access to any LanguageText field then
    /// throws again for the life of the application domain. The class has no static constructor, so
    /// the runtime may run these initializers at any point before the first field is read, not only
    /// at that moment.
    /// </summary>
    class LanguageText
    {
        #region LanguageText

        /* ToolBar */
        public static string txtBtnMenu = IniFile.IniReadValue("Main", "btnMenu", "&Menu");
        /// <summary>
        /// Toolbar, menu and welcome fields have names that differ from their INI keys; txtBtnBack,
        /// for example, reads key btnBack. Renaming a field here leaves every language file
        /// untouched. Changing the key string makes the lookup ask for a key those files may not
        /// contain.
        /// </summary>
        public static string txtBtnBack = IniFile.IniReadValue("Main", "btnBack", "< &Back");
        /// <summary>
        /// The ampersand precedes the letter used as the keyboard access key on Windows buttons,
        /// here N. A translation should keep exactly one ampersand and put it on a letter that no
        /// neighbouring button already uses, such as Back's B.
        /// </summary>
        public static string txtBtnNext = IniFile.IniReadValue("Main", "btnNext", "&Next >");
        public static string txtBtnClose = IniFile.IniReadValue("Main", "btnClose", "&Close");
        /// <summary>
        /// The F1 in this text is only part of the label; the field binds no key itself.
        /// </summary>
        public static string txtBtnHelp = IniFile.IniReadValue("Main", "btnHelp", "&Help (F1)");

        /* Main Menu */
        public static string txtMenuCommon = IniFile.IniReadValue("Main", "menuCommon", "General settings...");
        public static string txtMenuConfirm = IniFile.IniReadValue("Main", "menuConfirm", "Confirmations...");
        public static string txtMenuLanguage = IniFile.IniReadValue("Main", "menuLanguage", "Inerface language...");
        public static string txtMenuOrder = IniFile.IniReadValue("Main", "menuOrder", "Purchase...");
        public static string txtMenuEnterCode = IniFile.IniReadValue("Main", "menuEnterCode", "Enter Code...");
        public static string txtMenuAbout = IniFile.IniReadValue("Main", "menuAbout", "About...");

        /* Welcome Screen */
        public static string txtStWelWelcome = IniFile.IniReadValue("Main", "lblWelcome", "Welcome");
        /// <summary>
        /// Welcome-screen keys use lbl and lnk prefixes that match neither the txtStWel nor the
        /// txtWelLnknk field prefix. Lookups in a language file must therefore use the key strings,
        /// not the field names.
        /// </summary>
        public static string txtStWelDescript = IniFile.IniReadValue("Main", "lblDescript", "Select the object you want to wipe clean. The data that will be erased can NEVER be accessed or recovered! The data medium itself is in no way impaired by this and can be used as before.");
        public static string txtWelLnknkActionFiles = IniFile.IniReadValue("Main", "lnkActionFiles", "Wipe files and folders");
        /// <summary>
        /// Each welcome choice is a pair: an Action field with the short link title and an Explan
        /// field with the longer text. The three pairs cover files, disk and free space, the same
        /// three wizards whose step headings follow.
        /// </summary>
        public static string txtWelLnknkExplanFiles = IniFile.IniReadValue("Main", "lnkExplanFiles", "Completely overwrite and destroy selected files and folders without any chance to be recovered by any data-recovery software and/or recovery labs.");
        public static string txtWelLnknkActionDisk = IniFile.IniReadValue("Main", "lnkActionDisk", "Wipe disk or flash memory");
        public static string txtWelLnknkExplanDisk = IniFile.IniReadValue("Main", "lnkExplanDisk", "Overwrite and destroy all existing data on the selected medium. Every physical sector, cluster and chain will be entirely overwritten.");
        public static string txtWelLnknkActionSpace = IniFile.IniReadValue("Main", "lnkActionSpace", "Wipe free disk space");
        public static string txtWelLnknkExplanSpace = IniFile.IniReadValue("Main", "lnkExplanSpace", "Irreversibly overwrite unused disk space on the hard disk/flash memory. None of previously deleted files, including file and folder names, will ever be reclaimed by any data-recovery tool.");
        public static string txtWelLblCopyright1 = IniFile.IniReadValue("Main", "lblCopyright1", "Copyright");
        public static string txtWelLblCopyright2 = IniFile.IniReadValue("Main", "lblCopyright2", "All rights reserved.");
        /// <summary>
        /// Holds only the word; the text has no placeholder for the number itself.
        /// </summary>
        public static string txtWelLblVersion = IniFile.IniReadValue("Main", "lblVersion", "Version");

        /* Wipe File: Step 1 */
        public static string lblWipeFileTop = IniFile.IniReadValue("Main", "lblWipeFileTop", "Wipe File - Step 1 of 4: Target files/folders");
        /// <summary>
        /// From here on, each field name equals its key, so searching a language file for the field
        /// name finds the entry.
        /// </summary>
        public static string lblWipeFileDes = IniFile.IniReadValue("Main", "lblWipeFileDes", "Select the files and folders you want to wipe clean:");
        public static string hdrExplorerName = IniFile.IniReadValue("Main", "hdrExplorerName", "Name");
        /// <summary>
        /// Column headers for the explorer list. hdrPrevName and hdrProcessingName repeat the same
        /// English word under their own keys, so each list can be translated differently.
        /// </summary>
        public static string hdrExplorerSize = IniFile.IniReadValue("Main", "hdrExplorerSize", "Size");

        /* Wipe Disk/Free-Space: Step 1 */
        public static string stsDiskRedy = IniFile.IniReadValue("Main", "stsDiskRedy", "Ready");
        /// <summary>
        /// The key spellings stsDiskRedy and stsDiskNotRedy must appear exactly like this in a
        /// language file, or the lookup misses them.
        /// </summary>
        public static string stsDiskNotRedy = IniFile.IniReadValue("Main", "stsDiskNotRedy", "Not ready");

        /// <summary>
        /// V1 and V2 are two headings for one disk-selection step. V1 reads as step 1 of the
        /// five-step disk wipe and V2 as step 1 of the three-step free-space wipe, so whoever shows
        /// the page must pick the heading by mode.
        /// </summary>
        public static string lblDiskTopV1 = IniFile.IniReadValue("Main", "lblDiskTopV1", "Wipe Disk - Step 1 of 5: Select a disk");
        public static string lblDiskTopV2 = IniFile.IniReadValue("Main", "lblDiskTopV2", "Wipe Free Space - Step 1 of 3: Select a disk");

        /// <summary>
        /// Five drive-list headers, declared in the order name, type, total space, free space and
        /// status.
        /// </summary>
        public static string hdrDiskName = IniFile.IniReadValue("Main", "hdrDiskName", "Drive");
        public static string hdrDiskType = IniFile.IniReadValue("Main", "hdrDiskType", "Type");
        public static string hdrDiskSpace = IniFile.IniReadValue("Main", "hdrDiskSpace", "Total Space");
        public static string hdrDiskFree = IniFile.IniReadValue("Main", "hdrDiskFree", "Free Space");
        public static string hdrDiskStatus = IniFile.IniReadValue("Main", "hdrDiskStatus", "Status");

        public static string lblDiskDes = IniFile.IniReadValue("Main", "lblDiskDes", "folders you want to wipe clean:");

        /* Wipe File: Preview */
        public static string lblPrevTop = IniFile.IniReadValue("Main", "lblPrevTop", "Wipe File - Step 3 of 4: Confirm file list");
        public static string lblPrevDes = IniFile.IniReadValue("Main", "lblPrevDes", "The following files and/or folders will be wiped:");

        /// <summary>
        /// The totals are three separate fragments, Total files:, folders: and size:, with no
        /// placeholder tying them to the counts. A translation must keep each fragment meaningful
        /// on its own.
        /// </summary>
        public static string lblPrevTF = IniFile.IniReadValue("Main", "lblPrevTF", "Total files:");
        public static string lblPrevFD = IniFile.IniReadValue("Main", "lblPrevFD", "folders:");
        public static string lblPrevSZ = IniFile.IniReadValue("Main", "lblPrevSZ", "size:");

        /// <summary>
        /// The English warning matches lblConfirmWarning but sits under a distinct key, so the file
        /// page and the disk page can word it differently.
        /// </summary>
        public static string lblPrevWarning = IniFile.IniReadValue("Main", "lblPrevWarning", "WARNING: ALL FILES WILL BE DELETED USING A SECURE WIPE ALGORITHM. NO UNDELETE OR RECOVERY WILL BE POSSIBLE!");

        /// <summary>
        /// Two alternative bottom lines for the preview page: V1 is the wait message and V2 is the
        /// prompt to click Next.
        /// </summary>
        public static string txtlblPrevBottomV1 = IniFile.IniReadValue("Main", "txtlblPrevBottomV1", "Please wait...");
        public static string txtlblPrevBottomV2 = IniFile.IniReadValue("Main", "txtlblPrevBottomV2", "Click Next to wipe the files and folders listed above...");

        /// <summary>
        /// The preview page's stop caption has no ellipsis, while the processing page uses
        /// btnProcessingStop, which ends in one.
        /// </summary>
        public static string txtbtnPrevStop = IniFile.IniReadValue("Main", "txtbtnPrevStop", "&Stop");

        /// <summary>
        /// Four headers for the confirmed file list: name, size, date and type.
        /// </summary>
        public static string hdrPrevName = IniFile.IniReadValue("Main", "hdrPrevName", "Name");
        public static string hdrPrevSize = IniFile.IniReadValue("Main", "hdrPrevSize", "Size");
        public static string hdrPrevDate = IniFile.IniReadValue("Main", "hdrPrevDate", "Date");
        public static string hdrPrevType = IniFile.IniReadValue("Main", "hdrPrevType", "Type");

        /* Step 2: Algorithm */
        public static string lblAlgoTop = IniFile.IniReadValue("Main", "lblAlgoTop", "Wipe {0} - Step 2 of {1}: Select algorithm");
        public static string lblAlgoDes = IniFile.IniReadValue("Main", "lblAlgoDes", "Select a wiping algorithm:");
        public static string lblAlgoGroup = IniFile.IniReadValue("Main", "lblAlgoGroup", "Description");
        /// <summary>
        /// These three names fill {0} in lblAlgoTop above, and {1} takes the wizard's step count.
        /// With lblAlgoDisk and 5, string.Format gives Wipe Disk - Step 2 of 5: Select algorithm.
        /// The counts that agree with the other headings are 4 for File, 5 for Disk and 3 for Free
        /// Space.
        /// </summary>
        public static string lblAlgoFile = IniFile.IniReadValue("Main", "lblAlgoFile", "File");
        public static string lblAlgoDisk = IniFile.IniReadValue("Main", "lblAlgoDisk", "Disk");
        public static string lblAlgoFreeSpace = IniFile.IniReadValue("Main", "lblAlgoFreeSpace", "Free Space");

        /* Wipe Disk: Confirm Page */
        public static string lblConfirmTop = IniFile.IniReadValue("Main", "lblConfirmTop", "Wipe Disk - Step 4 of 5: Confirm disk erase");

        /// <summary>
        /// Step 4 of the disk wizard. This drive label and lblFormatSd on step 3 are separate keys
        /// with the same English text.
        /// </summary>
        public static string lblConfirmSD = IniFile.IniReadValue("Main", "lblConfirmSD", "Selected drive:");
        public static string lblConfirmWarning = IniFile.IniReadValue("Main", "lblConfirmWarning", "WARNING: ALL FILES WILL BE DELETED USING A SECURE WIPE ALGORITHM. NO UNDELETE OR RECOVERY WILL BE POSSIBLE!");
        public static string lblConfirmYSD = IniFile.IniReadValue("Main", "lblConfirmYSD", "Yes, I select this drive/flash memory for total erasing.");
        public static string btnConfirmExplorer = IniFile.IniReadValue("Main", "btnConfirmExplorer", "&View files on the selected drive in Windows Explorer");
        public static string lblConfirmBottom = IniFile.IniReadValue("Main", "lblConfirmBottom", "Click Next to start wiping...");

        /* Finished */
        public static string lblFinishedTop = IniFile.IniReadValue("Main", "lblFinishedTop", "Wipe Finished");

        /// <summary>
        /// The finished page offers two pairs, each an Action title plus an Expl explanation: one
        /// to rerun and one to send feedback.
        /// </summary>
        public static string txtFinishedLnknkActionNew = IniFile.IniReadValue("Main", "txtFinishedLnknkActionNew", "Rerun application");
        public static string txtFinishedLnknkExplNew = IniFile.IniReadValue("Main", "txtFinishedLnknkExplNew", "Press this if there is any other disk/data you want to erase.");

        public static string txtFinishedLnknkActionFB = IniFile.IniReadValue("Main", "txtFinishedLnknkActionFB", "Send feedback");
        public static string txtFinishedLnknkExplFB = IniFile.IniReadValue("Main", "txtFinishedLnknkExplFB", "We put a lot of effort into our work and would appreciate your honest opinion about this program – please let us know what you think.");

        /* Wipe Disk: Format Page */
        public static string lblFormatTop = IniFile.IniReadValue("Main", "lblFormatTop", "Wipe Disk - Step 3 of 5: Disk formatting option");

        /// <summary>
        /// The format step appears only in the disk headings. That is why the disk wizard counts
        /// five steps while free space counts three.
        /// </summary>
        public static string lblFormatSd = IniFile.IniReadValue("Main", "lblFormatSd", "Selected drive:");
        public static string lblFormatChkSd = IniFile.IniReadValue("Main", "lblFormatChkSd", "Format drive after wiping");

        /* Wiping Progress */

        /* Bottom */
        public static string txtlblProcessingBottomV1 = IniFile.IniReadValue("Main", "txtlblProcessingBottomV1", "Please wait...");

        /* Top */
        public static string txtlblProcessingTopSpace = IniFile.IniReadValue("Main", "txtlblProcessingTopSpace", "Wipe Free Space - Step 3 of 3: Processing");
        /// <summary>
        /// Each processing heading is the last step of its wizard: 3 of 3 for free space, 4 of 4
        /// for files and 5 of 5 for disk. These match the counts passed into lblAlgoTop.
        /// </summary>
        public static string txtlblProcessingTopFile = IniFile.IniReadValue("Main", "txtlblProcessingTopFile", "Wipe File - Step 4 of 4: Processing");
        public static string txtlblProcessingTopDisk = IniFile.IniReadValue("Main", "txtlblProcessingTopDisk", "Wipe Disk - Step 5 of 5: Processing");

        /* Types */
        public static string txtlblProcessingTypeWait = IniFile.IniReadValue("Main", "txtlblProcessingTypeWait", "Wait");
        /// <summary>
        /// Status words for rows in the processing list. The key suffix and the English wording do
        /// not always agree; the Finished key, for example, reads Removed. Match translations by
        /// key, not by text.
        /// </summary>
        public static string txtlblProcessingTypeProcessing = IniFile.IniReadValue("Main", "txtlblProcessingTypeProcessing", "Processing");
        public static string txtlblProcessingTypeError = IniFile.IniReadValue("Main", "txtlblProcessingTypeError", "Error");
        public static string txtlblProcessingTypeCanceled = IniFile.IniReadValue("Main", "txtlblProcessingTypeCanceled", "Cancelled");
        public static string txtlblProcessingTypeNotReady = IniFile.IniReadValue("Main", "txtlblProcessingTypeNotReady", "Not Ready");
        public static string txtlblProcessingTypeFinished = IniFile.IniReadValue("Main", "txtlblProcessingTypeFinished", "Removed");
        public static string txtlblProcessingTypeCreate = IniFile.IniReadValue("Main", "txtlblProcessingTypeCreate", "Create");
        /// <summary>
        /// Status for an item passed over because of the trial restriction. Unlike
        /// Registration_Limitation it has no placeholder, so it does not name the size limit.
        /// </summary>
        public static string txtlblProcessingTrialLimit = IniFile.IniReadValue("Main", "txtlblProcessingTrialLimit", "Skipped [Trial Limitation]");

        /* Message on stop */
        public static string txtmsgProcessingStop = IniFile.IniReadValue("Main", "txtmsgProcessingStop", "Are you sure you want to abort the procedure?");
        /// <summary>
        /// Question and caption form one message-box pair. The close-program pair in the Message
        /// section is a separate pair with its own keys.
        /// </summary>
        public static string txtmsgProcessingStopCaption = IniFile.IniReadValue("Main", "txtmsgProcessingStopCaption", "Confirm");

        /// <summary>
        /// The trailing ellipsis fits a button that first asks the txtmsgProcessingStop question
        /// rather than stopping at once.
        /// </summary>
        public static string btnProcessingStop = IniFile.IniReadValue("Main", "btnProcessingStop", "&Stop...");

        /// <summary>
        /// Processing-list headers, declared in the order name, progress, size and status.
        /// </summary>
        public static string hdrProcessingName = IniFile.IniReadValue("Main", "hdrProcessingName", "Name");
        public static string hdrProcessingProgress = IniFile.IniReadValue("Main", "hdrProcessingProgress", "Progress");
        public static string hdrProcessingSize = IniFile.IniReadValue("Main", "hdrProcessingSize", "Size");
        public static string hdrProcessingStatus = IniFile.IniReadValue("Main", "hdrProcessingStatus", "Status");
        /// <summary>
        /// Takes a single argument: with C: it yields FreeSpace on drive: C:. If a translation adds
        /// {1} and the caller supplies only one argument, string.Format throws FormatException. The
        /// same rule holds for every placeholder text here.
        /// </summary>
        public static string txtProcessingSpace = IniFile.IniReadValue("Main", "txtProcessingSpace", "FreeSpace on drive: {0}");

        /// <summary>
        /// Disk1 takes one argument and Disk2 takes two; C: and 2048 passed to Disk2 give Disk
        /// [-C:-] Sector [2048]. Disk6 formats only the sector, as [Sector 2048].
        /// </summary>
        public static string txtProcessingDisk1 = IniFile.IniReadValue("Main", "txtProcessingDisk1", "Disk [-{0}-]");
        public static string txtProcessingDisk2 = IniFile.IniReadValue("Main", "txtProcessingDisk2", "Disk [-{0}-] Sector [{1}]");
        public static string txtProcessingDisk3 = IniFile.IniReadValue("Main", "txtProcessingDisk3", "Phase 1: Wiping free space");
        public static string txtProcessingDisk4 = IniFile.IniReadValue("Main", "txtProcessingDisk4", "Phase 2: Removing files");
        /// <summary>
        /// Disk5 is a bare error word with no sector placeholder. Naming the sector in the same
        /// message requires combining it with Disk6.
        /// </summary>
        public static string txtProcessingDisk5 = IniFile.IniReadValue("Main", "txtProcessingDisk5", "Read error");
        public static string txtProcessingDisk6 = IniFile.IniReadValue("Main", "txtProcessingDisk6", "[Sector {0}]");

        /* Close Program Confirmation */
        public static string txtMessageConfClose = IniFile.IniReadValue("Message", "confMessageClose", "Are you sure you want to close the program?");
        /// <summary>
        /// In the Message section, field and key names differ as well; this one reads key
        /// confMessageCloseCapt.
        /// </summary>
        public static string txtMessageConfCloseCapt = IniFile.IniReadValue("Message", "confMessageCloseCapt", "Confirmation");

        /*Message for not free space */
        public static string txtMessageNotFreeSpace = IniFile.IniReadValue("Message", "txtMessageNotFreeSpace", "Disk full!");
        /// <summary>
        /// Caption for the disk-full message. The same English word Error also appears as
        /// txtlblProcessingTypeError under its own key.
        /// </summary>
        public static string txtMessageNotFreeSpaceCapt = IniFile.IniReadValue("Message", "txtMessageNotFreeSpaceCapt", "Error");

        /* Utils */
        public static string txtUtilsVersion = IniFile.IniReadValue("Utils", "txtUtilsVersion", "{0:d}.{1:d} (Build {2:d}), released on {3:s}");

        /// <summary>
        /// Each size unit takes one number in {0}, so the caller chooses the unit and scales the
        /// value first. With 1.5 and txtUtilsMb the result is 1.5 Mb, using the current culture's
        /// decimal separator because string.Format without a provider uses it. txtUtilsVersion
        /// above expects four arguments in order, the fourth with the s format specifier.
        /// </summary>
        public static string txtUtilsBytes = IniFile.IniReadValue("Utils", "txtUtilsBytes", "{0} Bytes");
        public static string txtUtilsKb = IniFile.IniReadValue("Utils", "txtUtilsKb", "{0} Kb");
        public static string txtUtilsMb = IniFile.IniReadValue("Utils", "txtUtilsMb", "{0} Mb");
        /// <summary>
        /// Gb is the largest unit defined here, so any larger size must still be expressed in Gb.
        /// </summary>
        public static string txtUtilsGb = IniFile.IniReadValue("Utils", "txtUtilsGb", "{0} Gb");

        /* Splash screen */
        public static string txtSplashPart = IniFile.IniReadValue("Splash", "txtSplashPart", "This program is part of Zentrix Suite");

        /*Bottom that is shown all time */
        public static string txtlblBottomV1 = IniFile.IniReadValue("Main", "lblBottomV1", "Click Next to continue...");

        /* Preferences Form */

        public static string txtPrefCap = IniFile.IniReadValue("Preferences", "txtPrefCap", "Settings");

        /// <summary>
        /// Preferences dialog buttons. OK and Cancel have their own keys here and appear again as
        /// Sign_btnOK and Sign_btnCancel in the Registration section.
        /// </summary>
        public static string btnPrefOK = IniFile.IniReadValue("Preferences", "btnPrefOK", "&OK");
        public static string btnPrefCancel = IniFile.IniReadValue("Preferences", "btnPrefCancel", "&Cancel");
        public static string btnPrefHelp = IniFile.IniReadValue("Preferences", "btnPrefHelp", "&Help (F1)");

        /// <summary>
        /// Tab captions repeat the menu texts without the ellipsis, under Preferences keys.
        /// </summary>
        public static string tbComm = IniFile.IniReadValue("Preferences", "tbComm", "General settings");
        public static string tbConf = IniFile.IniReadValue("Preferences", "tbConf", "Confirmations");
        public static string tbLang = IniFile.IniReadValue("Preferences", "tbLang", "Interface language");

        /// <summary>
        /// Labels for the two general options.
        /// </summary>
        public static string txtPrefSplash = IniFile.IniReadValue("Preferences", "txtPrefSplash", "Show splash screen");
        public static string txtPrefClose = IniFile.IniReadValue("Preferences", "txtPrefClose", "Confirm application shutdown");

        public static string txtPrefIL = IniFile.IniReadValue("Preferences", "txtPrefIL", "Interface language:");

        /// <summary>
        /// All fields are read once, during type initialization. A language chosen while the
        /// program runs therefore changes nothing already loaded here, which is consistent with the
        /// restart note shown to the user.
        /// </summary>
        public static string txtPrefNOTE = IniFile.IniReadValue("Preferences", "txtPrefNOTE", "NOTE: After you change the interface language, the program must be restarted.");
        public static string txtPrefMore = IniFile.IniReadValue("Preferences", "txtPrefMore", "Please press F1 for more information about localizing your copy of the program.");

        /* About Box */
        public static string txtAboutCaption = IniFile.IniReadValue("About", "txtAboutCaption", "About");
        /// <summary>
        /// Concept, Graphics, Programming and Proofreading are heading labels only, with no
        /// placeholders. Any names shown beside them are not among these texts.
        /// </summary>
        public static string txtAboutDes = IniFile.IniReadValue("About", "txtAboutDes", "Helping you deal with sensitive digital information are:");
        public static string txtAboutConcept = IniFile.IniReadValue("About", "txtAboutConcept", "Concept, management:");
        public static string txtAboutGraphics = IniFile.IniReadValue("About", "txtAboutGraphics", "Graphic design:");
        public static string txtAboutProgramming = IniFile.IniReadValue("About", "txtAboutProgramming", "Programming:");
        public static string txtAboutProofreading = IniFile.IniReadValue("About", "txtAboutProofreading", "Proofreading:");
        public static string txtAboutDesM = IniFile.IniReadValue("About", "txtAboutDesM", "Make sure it was for your eyes only.");
        /// <summary>
        /// Home page and Support are bare labels; no address is stored in this class.
        /// </summary>
        public static string txtAboutHome = IniFile.IniReadValue("About", "txtAboutHome", "Home page:");
        public static string txtAboutSupport = IniFile.IniReadValue("About", "txtAboutSupport", "Support:");
        public static string txtAboutProtect = IniFile.IniReadValue("About", "txtAboutProtect", "This program is protected by copyright law and international agreements.");
        public static string txtAboutDescript = IniFile.IniReadValue("About", "txtAboutDescript", "This program is part of Zentrix Suite, it can be used free of charge without any limitations. Be careful while erasing files – they will be impossible to recover!");

        /* Algorithm */
        public static string txtAlgoSimpleName = IniFile.IniReadValue("Algoritm", "txtAlgoSimpleName", "Simple fast (1 pass)");
        /// <summary>
        /// Each algorithm has a Name field and a Des field, thirteen pairs in all, every one in the
        /// section spelled Algoritm. The pass counts in the names run 1, 1, 2, 3, 3, 3, 3, 7, 7, 7,
        /// 7, 10 and 35 in declaration order. The count appears only inside the name text, so a
        /// translation that drops it loses it.
        /// </summary>
        public static string txtAlgoSimpleDes = IniFile.IniReadValue("Algoritm", "txtAlgoSimpleDes", "The fastest wiping scheme. Your data is overwritten with zeroes.");

        /// <summary>
        /// Keys repeat the field names exactly, underscores included. A key like
        /// txtAlgoBritish_HMG_IS5_Base_LineName must appear in that form in a language file.
        /// </summary>
        public static string txtAlgoBritish_HMG_IS5_Base_LineName = IniFile.IniReadValue("Algoritm", "txtAlgoBritish_HMG_IS5_Base_LineName", "British HMG IS5 (Baseline) (1 pass)");
        public static string txtAlgoBritish_HMG_IS5_Base_LineDes = IniFile.IniReadValue("Algoritm", "txtAlgoBritish_HMG_IS5_Base_LineDes", "Your data is overwritten with zeroes with verification.");

        public static string txtAlgoRussianName = IniFile.IniReadValue("Algoritm", "txtAlgoRussianName", "Russian GOST P50739-95 (2 passes)");
        public static string txtAlgoRussianDes = IniFile.IniReadValue("Algoritm", "txtAlgoRussianDes", "GOST P50739-95 wiping scheme calls for a single pass of zeroes followed by a single pass of random bytes.");

        public static string txtAlgoUS_Air_Force_5020Name = IniFile.IniReadValue("Algoritm", "txtAlgoUS_Air_Force_5020Name", "US Air Force 5020 (3 passes)");
        public static string txtAlgoUS_Air_Force_5020Des = IniFile.IniReadValue("Algoritm", "txtAlgoUS_Air_Force_5020Des", "Three overwrites based upon user-specified characters.");

        public static string txtAlgoBritish_HMG_IS5_EnhancedName = IniFile.IniReadValue("Algoritm", "txtAlgoBritish_HMG_IS5_EnhancedName", "British HMG IS5 (Enhanced) (3 passes)");
        public static string txtAlgoBritish_HMG_IS5_EnhancedDes = IniFile.IniReadValue("Algoritm", "txtAlgoBritish_HMG_IS5_EnhancedDes", "British HMG IS5 (Enhanced) is a three-pass overwriting algorithm: first pass with zeroes, second pass with ones and the last pass with random bytes (last pass verified).");

        public static string txtAlgoUS_DOD_5220_22_MName = IniFile.IniReadValue("Algoritm", "txtAlgoUS_DOD_5220_22_MName", "US Department of Defense DoD 5220.22-M (3 passes)");
        public static string txtAlgoUS_DOD_5220_22_MDes = IniFile.IniReadValue("Algoritm", "txtAlgoUS_DOD_5220_22_MDes", "DoD 5220.22-M is a three-pass overwriting algorithm: first pass with zeroes, second pass with ones and the last pass with random bytes (all three passes verified).");

        public static string txtAlgoUS_Army_AR380_19Name = IniFile.IniReadValue("Algoritm", "txtAlgoUS_Army_AR380_19Name", "US Army AR380-19 (3 passes)");
        public static string txtAlgoUS_Army_AR380_19Des = IniFile.IniReadValue("Algoritm", "txtAlgoUS_Army_AR380_19Des", "AR380-19 is a data wiping scheme specified and published by the U.S. Army. AR380-19 is a three-pass overwriting algorithm: first pass with random bytes, second and third passes with certain bytes and their complements (last pass verified).");

        public static string txtAlgoGerman_VSITRName = IniFile.IniReadValue("Algoritm", "txtAlgoGerman_VSITRName", "German VSITR (7 passes)");
        public static string txtAlgoGerman_VSITRDes = IniFile.IniReadValue("Algoritm", "txtAlgoGerman_VSITRDes", "The German standard calls for each sector to be overwritten with three alternating patterns of zeroes and ones and, in the last pass, with a character.");

        public static string txtAlgoCanadian_RCMP_TSSIT_OPS_IIName = IniFile.IniReadValue("Algoritm", "txtAlgoCanadian_RCMP_TSSIT_OPS_IIName", "Canadian RCMP TSSIT OPS-II (7 passes)");
        public static string txtAlgoCanadian_RCMP_TSSIT_OPS_IIDes = IniFile.IniReadValue("Algoritm", "txtAlgoCanadian_RCMP_TSSIT_OPS_IIDes", "RCMP TSSIT OPS-II is a seven-pass overwriting algorithm with three alternating patterns of zeroes and ones and, the last pass, with a random character (last pass verified).");

        public static string txtAlgoUSDOD_5220_22_M_E_C_EName = IniFile.IniReadValue("Algoritm", "txtAlgoUSDOD_5220_22_M_E_C_EName", "The US Department of Defense DoD 5220.22-M(ECE) (7 passes)");
        public static string txtAlgoUSDOD_5220_22_M_E_C_EDes = IniFile.IniReadValue("Algoritm", "txtAlgoUSDOD_5220_22_M_E_C_EDes", "DoD 5220.22-M(ECE) is a seven-pass overwriting algorithm: first and second passes with certain bytes and their complements, then two passes with a random character, then two passes with a character and its complement and the last pass with a random character.");

        public static string txtAlgoBruce_SchneierName = IniFile.IniReadValue("Algoritm", "txtAlgoBruce_SchneierName", "Bruce Schneier (7 passes)");
        public static string txtAlgoBruce_SchneierDes = IniFile.IniReadValue("Algoritm", "txtAlgoBruce_SchneierDes", "The Bruce Schneier wiping algorithm has seven passes: first pass with ones, second pass with zeroes and then five passes with random characters.");

        /// <summary>
        /// The last two descriptions give only a pass count, unlike the others, which describe what
        /// each pass writes.
        /// </summary>
        public static string txtAlgoPeter_Gutmann_LiteName = IniFile.IniReadValue("Algoritm", "txtAlgoPeter_Gutmann_LiteName", "Peter Gutmann Lite (10 passes)");
        public static string txtAlgoPeter_Gutmann_LiteDes = IniFile.IniReadValue("Algoritm", "txtAlgoPeter_Gutmann_LiteDes", "The Peter Gutmann Lite wiping algorithm has 10 passes.");

        public static string txtAlgoPeter_GutmannName = IniFile.IniReadValue("Algoritm", "txtAlgoPeter_GutmannName", "Peter Gutmann (35 passes)");
        public static string txtAlgoPeter_GutmannDes = IniFile.IniReadValue("Algoritm", "txtAlgoPeter_GutmannDes", "The Peter Gutmann wiping algorithm has 35 passes.");

        /*New Version Notification */
        public static string strCaption = IniFile.IniReadValue("NewVersion", "strCaption", "File Eraser Update Available");
        /// <summary>
        /// strM1 to strM7 are three headline lines, two labels for version numbers and two button
        /// captions; strCaption above is the window title.
        /// </summary>
        public static string strM1 = IniFile.IniReadValue("NewVersion", "strM1", "Update available!");
        public static string strM2 = IniFile.IniReadValue("NewVersion", "strM2", "Stay updated! It is free!");
        public static string strM3 = IniFile.IniReadValue("NewVersion", "strM3", "New update brings new featres!");
        /// <summary>
        /// The version labels end in a colon and hold no placeholder, so the version values are
        /// shown next to them rather than inside them.
        /// </summary>
        public static string strM4 = IniFile.IniReadValue("NewVersion", "strM4", "Current Version:");
        public static string strM5 = IniFile.IniReadValue("NewVersion", "strM5", "New Version:");
        public static string strM6 = IniFile.IniReadValue("NewVersion", "strM6", "&Download");
        /// <summary>
        /// Download and Skip carry access keys D and S.
        /// </summary>
        public static string strM7 = IniFile.IniReadValue("NewVersion", "strM7", "&Skip This Update");

        /* Regitration */
        public static string Registration_RegistredTo = IniFile.IniReadValue("Registration", "Registration_RegistredTo", "{0}: Registered to {1}");
        /// <summary>
        /// Registration_RegistredTo above needs two arguments in order; given A and B it reads A:
        /// Registered to B. Registration_Trial needs one argument and Registration_Unregistred
        /// none, so the three cannot share one call with the same arguments.
        /// </summary>
        public static string Registration_Trial = IniFile.IniReadValue("Registration", "Registration_Trial", "{0}: Demo");
        public static string Registration_Unregistred = IniFile.IniReadValue("Registration", "Registration_Unregistred", "Unregistered");
        public static string Registration_MenuItem = IniFile.IniReadValue("Registration", "Registration_MenuItem", "&Insert");
        public static string Registration_RegOK = IniFile.IniReadValue("Registration", "Registration_RegOK", "Thank you for registering!");
        public static string Registration_RegMsgTitle = IniFile.IniReadValue("Registration", "Registration_RegMsgTitle", "Registration");
        public static string Registration_RegError = IniFile.IniReadValue("Registration", "Registration_RegError", "Invalid registration key!");
        /// <summary>
        /// {0} is the size limit as text; 10 Mb from txtUtilsMb gives Demo limitation (10 Mb file
        /// size).
        /// </summary>
        public static string Registration_Limitation = IniFile.IniReadValue("Registration", "Registration_Limitation", "Demo limitation ({0} file size)");

        /* Trial Window */
        public static string Trial_lblAct0 = IniFile.IniReadValue("Registration", "Trial_lblAct0", "Activation code can be ordered online, over the phone, or by email. Please visit this page to see available options:");
        /// <summary>
        /// The three Trial labels are plain texts without placeholders.
        /// </summary>
        public static string Trial_lblAct1 = IniFile.IniReadValue("Registration", "Trial_lblAct1", "* Activation code will be emailed to you within a few minutes.");
        public static string Trial_lblAct2 = IniFile.IniReadValue("Registration", "Trial_lblAct2", "Your feedback is welcome. Feel free to send us any comments, bug reports and suggestions. We will be happy to hear from you:");

        public static string Trial_btnPurchase = IniFile.IniReadValue("Registration", "Trial_btnPurchase", "&Purchase license...");
        public static string Trial_btnEnter = IniFile.IniReadValue("Registration", "Trial_btnEnter", "&Enter code...");
        /// <summary>
        /// Trial window buttons use access keys P, E and C.
        /// </summary>
        public static string Trial_btnContinue = IniFile.IniReadValue("Registration", "Trial_btnContinue", "&Continue");

        /// <summary>
        /// Trial_r1 fills {0} with the same size limit as Registration_Limitation. Trial_r2 also
        /// takes one argument, shown in parentheses after The activated version.
        /// </summary>
        public static string Trial_r1 = IniFile.IniReadValue("Registration", "Trial_r1", "This is an unregistered copy of the program. Demo limitation ({0} file size)");
        public static string Trial_r2 = IniFile.IniReadValue("Registration", "Trial_r2", "If you really like the product, you are invited to buy it and register with us. The activated version ({0}) does not have any limitations and can process as many files as possible or necessary. We will provide you with full support and assistance should you have any problems or questions.");

        /* Sign Form */
        public static string Sign_Title = IniFile.IniReadValue("Registration", "Sign_Title", "Entering registration key");
        /// <summary>
        /// The hint names Ctrl+V, but this class attaches no behaviour to that key.
        /// </summary>
        public static string Sign_lblTop = IniFile.IniReadValue("Registration", "Sign_lblTop", "Please enter a code");
        public static string Sign_lblHint = IniFile.IniReadValue("Registration", "Sign_lblHint", "Hint: Press Ctrl+V to paste a key from clipboard.");

        /// <summary>
        /// This Help caption has no F1 in its text, unlike btnPrefHelp.
        /// </summary>
        public static string Sign_btnOK = IniFile.IniReadValue("Registration", "Sign_btnOK", "&OK");
        public static string Sign_btnCancel = IniFile.IniReadValue("Registration", "Sign_btnCancel", "&Cancel");
        public static string Sign_btnHelp = IniFile.IniReadValue("Registration", "Sign_btnHelp", "&Help");

        /* Commandes to register */
        public static string regStep1 = IniFile.IniReadValue("Registration", "regStep1", "If you have already registered:");
        /// <summary>
        /// regStep1 to regStep6 are numbered only by their keys; this class enforces no order. Only
        /// regStep5 has a placeholder, again the size limit, as in You can recover files under 10
        /// Mb.
        /// </summary>
        public static string regStep2 = IniFile.IniReadValue("Registration", "regStep2", "Thank you for your choice of our software and we hope that it will provide everything you need. With any questions or suggestions you may have, please contact us using the online form here:");
        public static string regStep3 = IniFile.IniReadValue("Registration", "regStep3", "&Enter...");
        public static string regStep4 = IniFile.IniReadValue("Registration", "regStep4", "Limitation of the unregistered copy:");
        public static string regStep5 = IniFile.IniReadValue("Registration", "regStep5", "This is an unregistered copy. You can recover files under {0}. After that, you will need a valid licence.");
        public static string regStep6 = IniFile.IniReadValue("Registration", "regStep6", "Click here to purchase a license and remove this limitation.");

        /* Online Registration Window */
        public static string OnlineRegistrations_frm = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_frm", "Online Activation"); 
        /// <summary>
        /// Online activation texts live in their own OnlineRegistrations section, with keys equal
        /// to the field names.
        /// </summary>
        public static string OnlineRegistrations_lblTitle = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblTitle", "Use this form to activate program via the Internet"); 
        public static string OnlineRegistrations_lblEmail = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblEmail", "Enter your email address, which you used when you order the program:");
        public static string OnlineRegistrations_lblPassword = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblPassword", "Enter the password from email with the subject Zentrix Suite Account:");
        /// <summary>
        /// These three buttons carry access keys A, O and C.
        /// </summary>
        public static string OnlineRegistrations_btnActivate = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_btnActivate", "&Activate");
        public static string OnlineRegistrations_btnEnterKey = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_btnEnterKey", "&Offline Activation");
        public static string OnlineRegistrations_btnCancel = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_btnCancel", "&Cancel"); 
        /// <summary>
        /// The English text matches txtlblPrevBottomV1 and txtlblProcessingBottomV1, but this one
        /// has its own key in its own section.
        /// </summary>
        public static string OnlineRegistrations_lblWait = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lblWait", "Please wait..."); 

        /// <summary>
        /// Each error text begins with ERROR: and has its own key. By their wording, the first
        /// three report missing input and the rest report account, order or code problems.
        /// </summary>
        public static string OnlineRegistrations_ERROR_EMAIL_UNSET = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_EMAIL_UNSET", "ERROR: Email address not specified.");
        public static string OnlineRegistrations_ERROR_PASSWORD_UNSET = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PASSWORD_UNSET", "ERROR: Password not specified.");
        public static string OnlineRegistrations_ERROR_PRODUCT_CODE_UNSET = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PRODUCT_CODE_UNSET", "ERROR: Product code not specified.");
        public static string OnlineRegistrations_ERROR_EMAIL_NOT_FOUND = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_EMAIL_NOT_FOUND", "ERROR: Email address not found. Please check your records and enter your email address to which activation code was sent.");
        public static string OnlineRegistrations_ERROR_PASSWORD_INCORRECT = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PASSWORD_INCORRECT", "ERROR: Incorrect password. If you forgot your password, please use password recovery form.");
        public static string OnlineRegistrations_ERROR_USER_IS_NOT_CUSTOMER = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_USER_IS_NOT_CUSTOMER", "ERROR: Your account type is not an customer account.");
        public static string OnlineRegistrations_ERROR_USER_NOT_ACTIVE = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_USER_NOT_ACTIVE", "ERROR: Inactive account.");
        public static string OnlineRegistrations_ERROR_PRODUCT_CODE_INCORRECT = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_PRODUCT_CODE_INCORRECT", "ERROR: Incorrect product code.");
        public static string OnlineRegistrations_ERROR_ORDER_NOT_FOUND = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ORDER_NOT_FOUND", "ERROR: Order not found. Make sure you buy this product.");
        public static string OnlineRegistrations_ERROR_ORDER_STATUS_INACTIVE = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ORDER_STATUS_INACTIVE", "ERROR: Your order is not active.");
        /// <summary>
        /// The last two error texts differ only in not found versus empty.
        /// </summary>
        public static string OnlineRegistrations_ERROR_ACTIVATION_CODE_NOT_FOUND = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ACTIVATION_CODE_NOT_FOUND", "ERROR: Activation code not found. Please contact Zentrix support.");
        public static string OnlineRegistrations_ERROR_ACTIVATION_CODE_EMPTY = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_ERROR_ACTIVATION_CODE_EMPTY", "ERROR: Activation code empty. Please contact Zentrix support.");

        /// <summary>
        /// Link text for password recovery; it carries no address.
        /// </summary>
        public static string OnlineRegistrations_lnkRepair = IniFile.IniReadValue("OnlineRegistrations", "OnlineRegistrations_lnkRepair", "Recover password...");

        #endregion LanguageText
    }
}
