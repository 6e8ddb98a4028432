using System;

namespace Elravo.Libraries.Converter.CSDK
{

    /// <summary>
    /// Status codes shared by every layer of the engine, grouped by the subsystem that raises them.
    /// Each member carries an explicit value, so reordering or renaming members leaves the numbers
    /// unchanged. The values run from 0 to 474 with no gaps and no duplicates. New codes belong
    /// after 474, because inserting or renumbering a member changes the meaning of any integer
    /// already stored or exchanged for it. The enum has the default int underlying type, so an
    /// integer outside the declared range still casts without error. Such a value then shows up as
    /// a bare number and matches no named case.
    /// </summary>
    public enum RecErr
    {
        /// <summary>
        /// Zero is the only success value and is also the default of the enum, so an uninitialized
        /// RecErr field or a default(RecErr) reads as success. Nonzero does not always mean
        /// failure: members ending in _WARN, _INF or _FINISH report a condition or a value, and
        /// some members have no suffix at all.
        /// </summary>
        REC_OK = 0,                       /*no error*/
        /// <summary>
        /// Kept at 1, directly after REC_OK, so the two general results come before every subsystem
        /// block.
        /// </summary>
        UNEXPECTED_ERR = 1,               /* unexpected error. Should never be returned unless a bug */

        /* Lizard-FileIO / FIL */
        FILE_ERR = 2,                     /*file error*/
        /// <summary>
        /// File input/output block, 2 to 30. FILE_ERR at 2 is the generic code for the group, and
        /// the members after it narrow down the cause.
        /// </summary>
        FILE_SYNTAX_ERR = 3,              /* file syntax error */
        FILE_OPEN_ERR = 4,                /*cannot open file from disk */
        FILE_NOTFOUND_ERR = 5,            /*trying to access non existing file*/
        FILE_READ_ERR = 6,                /*cannot read file from disk*/
        FILE_WRITE_ERR = 7,               /* error when writing a file*/
        FILE_ACCESS_ERR = 8,              /*file access denied*/
        FILE_REMOVE_ERR = 9,              /*cannot remove file for disk*/
        FILE_CREATE_ERR = 10,             /*cannot create file to disk*/
        FILE_SEEK_ERR = 11,               /* error when seeking through the file */
        FILE_MEM_ERR = 12,                /*no more memory for operation*/
        FILE_DISKFULL_ERR = 13,           /*no more disk space for operation*/
        FILE_IO_ERR = 14,                 /*general input/output error*/
        FILE_SHARE_ERR = 15,              /*network sharing violation*/
        FILE_ALREADYEXIST_ERR = 16,       /* The file already exists and cannot be overwritten */
        FILE_INVALIDFLAG_ERR = 17,        /* some flag given as parameter of function are invalid*/
        FILE_INVALIDPARAMETER_ERR = 18,   /* a parameter has an invalid value*/
        FILE_LOCKVIOLATION_ERR = 19,      /* lock violation in file access*/
        FILE_DIRNOTEMPTY_ERR = 20,        /* folder to be removed is not empty*/
        FILE_INVALIDHANDLE_ERR = 21,      /*trying to use an invalid file handle*/
        FILE_TOOLARGE_ERR = 22,           /*the file is too large */
        FILE_MUTEX_NOTAVAILABLE_ERR = 23, /* A named mutex is not available */
        FILE_CANTCREATE_MUTEX_ERR = 24,   /* A named mutex cannot be created */
        FILE_CANTRELEASE_MUTEX_ERR = 25,  /* A named mutex couldn't be released */
        FILE_INIT_ERR = 26,               /* file system has not been initialized*/
        FILE_QUIT_ERR = 27,               /* file system already quit (bug) */
        FILE_NOT_IMPLEMENTED_ERR = 28,    /* this file operation is not implemented on this plaform*/
        FILE_INVALIDPOINTER_ERR = 29,     /* invalid pointer */
        FILE_INVALIDFUNCTION_ERR = 30,    /* Invalid function parameter or cannot perform this function */

        /* Lizard-FileIO / FIL Warnings */
        FILE_NOMORE_WARN = 31,            /* internal use only. There is no exceptions to self eror. */

        /* Lizard-Memory / MEM */
        MEM_NOTENOUGH_ERR = 32,           /* Memory allocator: not enough memory */
        /// <summary>
        /// Only two memory codes exist here. Image, spelling, barcode and other blocks define their
        /// own out-of-memory members, so a check for memory failure has to test each of them, not
        /// only this block.
        /// </summary>
        MEM_INVALIDPOINTER_ERR = 33,      /* Memory allocator: invalid pointer */

        /* Lizard-Charsets / CHR */
        CHR_ILLEGALCODE_ERR = 34,         /*illegal code in custom charset*/
        /// <summary>
        /// Charset codes are split in two by CHR_NOMORE_WARN at 36, and errors resume at 37. The
        /// CHR_ prefix, not a single numeric range, is what marks every charset code.
        /// </summary>
        CHR_ILLEGALSETTING_ERR = 35,      /*illegal lexem group in charset file*/

        /* Lizard-Charsets / CHR Warnings */
        CHR_NOMORE_WARN = 36,             /* internal use only. There is no exceptions to self eror. */

        /* Lizard-Charsets / CHR */
        CHR_SETFILE_ERR = 37,             /* error setting new custom charset file */
        /// <summary>
        /// Charset error block continues, 37 to 41, after the warning at 36.
        /// </summary>
        CHR_CODELENGTH_ERR = 38,          /* error than too many or too less codes in charset */
        CHR_MISSINGEXPORT_ERR = 39,       /* missing export file name */
        CHR_LANGSET_CODEPAGE_ERR = 40,    /* incompatible codepage with language */
        CHR_INIT_ERR = 41,                /* CHR has not been initialized */

        /* Warnings specific to engine */
        CHR_MULTIPLELANG_FOUND_WARN = 42, /* The selected language was found multiple times, will use the first entry. */
        /// <summary>
        /// Sits between two warnings in the same block. Language failures fall on both sides of the
        /// error/warning line, so a caller cannot tell severity from position alone.
        /// </summary>
        CHR_LANG_NOTFOUND_ERR = 43,       /* The selected language is invalid or was not found (not in the language-specific charsets).  */
        CHR_LANG_DISABLED_WARN = 44,      /* The selected language is invalid or was not found (not in the language-specific charsets).  */

        /* Lizard-API */
        API_INCORRECTMODULEVERSION_ERR = 45, /* This module is not compatible with the one already loaded by InitAPI*/
        /// <summary>
        /// API_INIT_ERR means the operation ran before initialization. API_INIT_WARN at 48 means
        /// initialization was attempted a second time. A caller that only checks for "initialized"
        /// should treat both as non-fatal in their own ways, not as the same case.
        /// </summary>
        API_INIT_ERR = 46,                /* ICR has not been initialized: can't perform operation*/
        API_QUIT_ERR = 47,                /* ICR has already been quit bug*/
        API_INIT_WARN = 48,               /* ICR has already been initialized */
        /// <summary>
        /// Use this abort code to tell a user-requested stop apart from a real failure. The RSD,
        /// document, workflow and link blocks each add their own cancel or abort member as well.
        /// </summary>
        API_PROCESS_ABORTED_ERR = 49,     /* ICR recognition has been aborted */
        /// <summary>
        /// Only meaningful for interruptible processes, where it takes the place of REC_OK. Code
        /// that tests only for REC_OK would wrongly treat a finished stoppable process as a
        /// failure.
        /// </summary>
        API_PROCESS_FINISH = 50,          /* Internal use only. There is no exceptions to this error. This is the equivalent of REC_OK for processes that can be stopped */
        API_MODULEMISSING_ERR = 51,       /* The module file can't be found*/
        API_MODULELOAD_ERR = 52,          /* The module file is corrupted or can't be loaded*/
        /// <summary>
        /// The three module-loading failures follow the load order: the file is missing, the file
        /// cannot load, or an entry point is missing. Each one points at a different corrective
        /// step.
        /// </summary>
        API_MODULEENTRY_ERR = 53,         /* An entry in the DLL can't be found (Windows only)*/
        API_MODULEINVALID_ERR = 54,       /*It seems to be an invalid module file* (missing exports), maybe a [ LanguageName ], [ .CharsetName ], BarcodeName or KeyboardDataName module file instead of the main ICR or BRA module.*/
        API_MODULEINIT_ERR = 55,          /* Can't get an ICR.MOD or BRA.MOD version or this module can't be used */
        API_NOT_AVAILABLE_ERR = 56,       /* This is either not implemented yet or and empty function (used in BRA in the meantime */
        API_ERROR_ERR = 57,               /* An unknown error happened */
        API_GPFAULT_ERR = 58,             /* A command generated a General Protection Fault (Windows only) */
        API_PLATFORM_ERR = 59,            /* This command/object is only available on certain platformes */
        API_STS_SYNTAX_ERR = 60,          /* The bastard template file does contain errors */
        API_STS_ERR = 61,                 /* The structure template manager has a general problem (to be more explicit in SHIP) */
        API_HARDLOCK_ERR = 62,            /* The Hardlock was not found or can't be accessed */
        API_LICENSE_ERR = 63,             /* The program was not able to check the license */
        API_PARAMETER_ERR = 64,           /* Some parameters used with a function are invalid */
        /// <summary>
        /// Returned when a background operation is still running. A retry can succeed once that
        /// operation ends, unlike parameter or license errors.
        /// </summary>
        API_BUSY_ERR = 65,                /* An operation is already running in background and can't be performed. */
        API_EVALDATE_EXPIRED_ERR = 66,    /* The licence file could not be found, or the evaluation period expired. */
        API_TIMEOUT_ERR = 67,             /* Some internal operation failed with a timeout message. */
        API_FILEFORMAT_ERR = 68,          /* A language/charset/icr file has an invalid file format */
        API_INVALIDSESSION_ERR = 69,      /* This session has been terminated (Windows only) */
        NOT_IMPL_ERR = 70,                /* This command isn't implemented yet */
        /// <summary>
        /// The two .NET prerequisite codes, 71 and 74, are not adjacent. A range check will not
        /// select them as a pair.
        /// </summary>
        API_DOTNET30_OR_LATER_MISSING_ERR = 71,  /* dot NET 3.0 or later must be installed on the system */
        API_CRYPT_MISS_WARN = 72,         /* Encrypting dll is not present at Init, open password encrypted doc will fail */
        API_HARDTIMEOUT_ERR = 73,         /* Timeout within Ipro accessing a hardlock */
        API_DOTNET40_OR_LATER_MISSING_ERR = 74,  /* dot NET 4.0 or later must be installed on the system */
        API_LICENSEMGR_ERR = 75,          /* A problem occurred in the license manager */
        /// <summary>
        /// A session-expiry warning that still lets the session run. Treat it as a notice, not as a
        /// reason to stop.
        /// </summary>
        API_LICENSEVALIDATION_WARN = 76,  /* The current session will expire in a few days */
        API_LANGUAGE_SET_ERR = 77,        /* trying to setup an inexisting language */
        /// <summary>
        /// These two warnings only report that errors or warnings occurred. The details come from
        /// the engine's last-error query, so this code alone says nothing about what went wrong.
        /// </summary>
        API_ERRORS_HAPPENED_WARN = 78, 	/* engine reported one or more error(s), use get last error to get details */
        API_WARNINGS_HAPPENED_WARN = 79, 	/* engine reported one or more warning(s), use get last error to get details */

        /* RSD */
        RSD_WARN = 80,                    /* warning, no error */
        /// <summary>
        /// The scanner (RSD) block runs from 80 to 167. The trailing comment on each member gives
        /// its category: "general", "file", "message file", "adf", "rsdbin", or "warning, no
        /// error". The category, not the position in the block, decides whether the scan can go on.
        /// </summary>
        RSD_INTERNAL = 81,                /* general */
        RSD_FAIL = 82,                    /* general */
        RSD_NA = 83,                      /* general */
        RSD_ACCESS = 84,                  /* general */
        RSD_CORRUPTED = 85,               /* general */
        RSD_NOMEMORY = 86,                /* general */
        RSD_MEMORYFAIL = 87,              /* general */
        RSD_NOFILE = 88,                  /* file */
        RSD_CREATEFAIL = 89,              /* general */
        RSD_OPENFAIL = 90,                /* general */
        RSD_READONLY = 91,                /* general */
        RSD_READFAIL = 92,                /* general */
        RSD_WRITEFAIL = 93,               /* general */
        RSD_CLOSEFAIL = 94,               /* general */
        RSD_FILECORRUPTED = 95,           /* general */
        RSD_NOMSGFILE = 96,               /* message file */
        RSD_NOMESSAGE = 97,               /* message file */
        RSD_DLL_NOFILE = 98,              /* file */
        RSD_DLL_FORMAT = 99,              /* file */
        RSD_DLL_GETPROC = 100,            /* file */
        RSD_NOTOPENED = 101,              /* general */
        RSD_NOTLOADED = 102,              /* general */
        RSD_NODRIVER = 103,               /* general */
        RSD_BADVERSION = 104,             /* general */
        RSD_DRIVERFAIL = 105,             /* general */
        RSD_NOCARD = 106,                 /* general */
        RSD_BADHANDLE = 107,              /* general */
        RSD_PARAMID = 108,                /* general */
        RSD_PARAMVALUE = 109,             /* general */
        RSD_BADADFCOMMAND = 110,          /* adf */
        /// <summary>
        /// RSD_WARN* members are adjustments the driver accepted, for example a changed start mode
        /// or resolution. The matching RSD_BAD* member that follows each one is the rejected form
        /// of the same setting.
        /// </summary>
        RSD_WARNSTARTMODE = 111,          /* warning, no error */
        RSD_BADSTARTMODE = 112,           /* adf */
        RSD_BADTRANSFER = 113,            /* adf */
        RSD_WARNPAPERSOURCE = 114,        /* warning, no error */
        RSD_BADPAPERSOURCE = 115,         /* adf */
        RSD_WARNRESOLUTION = 116,         /* warning, no error */
        RSD_BADRESOLUTION = 117,          /* adf */
        RSD_WARNMARGIN = 118,             /* warning, no error */
        RSD_BADMARGIN = 119,              /* adf */
        RSD_WARNPAPERSIZE = 120,          /* warning, no error */
        RSD_BADPAPERSIZE = 121,           /* adf */
        RSD_WARNORIENTATION = 122,        /* warning, no error */
        RSD_BADORIENTATION = 123,         /* adf */
        RSD_WARNDUPLEX = 124,             /* warning, no error */
        RSD_BADDUPLEX = 125,              /* adf */
        RSD_WARNIMAGEINTERP = 126,        /* warning, no error */
        RSD_BADIMAGEINTERP = 127,         /* adf */
        RSD_BADCOLORINTERP = 128,         /* adf */
        RSD_BADHALFTONE = 129,            /* adf */
        RSD_WARNBRIGHTNESS = 130,         /* warning, no error */
        RSD_BADBRIGHTNESS = 131,          /* adf */
        RSD_WARNCONTRAST = 132,           /* warning, no error */
        RSD_BADCONTRAST = 133,            /* adf */
        RSD_BADMIDTONE = 134,             /* adf */
        RSD_WARNLAMPCOLOR = 135,          /* warning, no error */
        RSD_BADLAMPCOLOR = 136,           /* adf */
        RSD_BADCOMPRESSION = 137,         /* adf */
        RSD_BADFILETYPE = 138,            /* adf */
        RSD_BADINDICATION = 139,          /* adf */
        RSD_CONFIGURATIONID = 140,        /* rsdbin */
        RSD_HOSTID = 141,                 /* rsdbin */
        RSD_SCSIID = 142,                 /* rsdbin */
        RSD_BADPARAMCOMBO = 143,          /* general */
        RSD_LINE_TOO_WIDE = 144,          /* adf */
        RSD_NOIMAGE = 145,                /* general */
        RSD_BADIMAGEWIDTH = 146,          /* general */
        RSD_BADIMAGELENGTH = 147,         /* general */
        /// <summary>
        /// The comments on these two codes mark them as warnings, even though their names lack
        /// WARN. A name-based filter that looks for "WARN" would misclassify them.
        /// </summary>
        RSD_NOAUTOROTATE = 148,           /* warning, no error */
        RSD_TRUNCATED = 149,              /* warning, no error */
        /// <summary>
        /// Labeled as a driver limitation, so it should not be reported to the user as a settings
        /// mistake.
        /// </summary>
        RSD_NOTCAPABLE = 150,             /* general (assume driver bug, not user error) */
        RSD_NOTCONNECTED = 151,           /* adf */
        RSD_NOTREADY = 152,               /* adf */
        /// <summary>
        /// Device-state codes follow, for example no paper, jam, double feed or cover open. These
        /// usually call for user action on the hardware and a retry, not a change of parameters.
        /// </summary>
        RSD_NOPAPER = 153,                /* adf */
        RSD_PAPERJAM = 154,               /* adf */
        RSD_DOUBLEFEED = 155,             /* adf */
        RSD_COVEROPEN = 156,              /* adf */
        RSD_BOTHFEEDERSLOADED = 157,      /* adf */
        RSD_RESERVED = 158,               /* adf */
        RSD_NOTRESERVED = 159,            /* adf */
        RSD_SCANNERBUSY = 160,            /* adf */
        RSD_SCANNERSTOP = 161,            /* adf */
        RSD_SCANNERFAIL = 162,            /* adf */
        RSD_TIMEOUT = 163,                /* adf */
        /// <summary>
        /// RSD_USER_CANCELLED means a person stopped the scan. It is separate from RSD_ABORTED at
        /// 165 and from the other abort and cancel codes in the API, document, workflow and link
        /// blocks.
        /// </summary>
        RSD_USER_CANCELLED = 164,         /* adf */
        RSD_ABORTED = 165,                /* adf */
        RSD_NOTPOSSIBLE = 166,            /* adf */
        RSD_PAPERPICK = 167,              /* adf */

        /* SMTIO */
        IMF_READ_ERR = 168,               /*a read error occured*/
        /// <summary>
        /// The image file (IMF) block runs from 168 to 195. It mixes errors with password, read,
        /// compression and font warnings, so check each member's suffix before treating it as
        /// fatal.
        /// </summary>
        IMF_WRITE_ERR = 169,              /* a write error occured */
        IMF_INIT_ERR = 170,               /*cannot open an image file*/
        IMF_OPEN_ERR = 171,               /*cannot open an image file in read mode*/
        IMF_CLOSE_ERR = 172,              /* can't close an opened image file */
        IMF_CREATE_ERR = 173,             /*cannot create an image file in write mode*/
        IMF_MEMORY_ERR = 174,             /* memory problem in image file system*/
        IMF_NOTSUP_ERR = 175,             /*configuration not supported*/
        IMF_TAGMISSING_ERR = 176,         /* tag missing from the tif file*/
        IMF_COMP_ERR = 177,               /*compression error */
        IMF_IMGFORM_ERR = 178,            /* wrongly formatted image */
        IMF_PAGENUM_ERR = 179,            /* invalid page number */
        IMF_FILEFORMAT_ERR = 180,         /* this file format is not handled */
        IMF_COLOR_ERR = 181,              /* an unsupported color was asked */
        IMF_TMPFILE_ERR = 182,            /* cannot create a temporary file */
        IMF_APPEND_ERR = 183,             /* cannot append to an image file */
        IMF_FILENOTEMPTY_ERR = 184,       /* file not empty, but must be */
        IMF_FAXVIEWMISS_ERR = 185,        /* some components necessary to read faxview images are missing */
        /// <summary>
        /// A password-protected file yields this warning first. IMF_PASSWORD_SYNTAX_WARN and
        /// IMF_PASSWORD_ERR follow once a password has been supplied and rejected. Only
        /// IMF_CRYPT_NOTSUP_ERR means the file cannot be opened at all.
        /// </summary>
        IMF_PASSWORD_WARN = 186,          /* This image file is password protected and we need a password to read it */
        IMF_EMPTYHANDLE_WARN = 187,       /* This image time is empty, should never happen */
        IMF_PDFAPPENDONLY_ERR = 188,      /* PDF file is formatted for incremental write mode */
        /// <summary>
        /// May signal an unfinished image, so data read before this warning can be partial.
        /// </summary>
        IMF_READ_WARN = 189,              /* May indicate an image that is not finished. */
        IMF_COMP_WARN = 190,              /* Compression is not required for this uncompressed image file (Scantool). */
        IMF_PASSWORD_SYNTAX_WARN = 191,   /* Password syntax is incorrect */
        IMF_PASSWORD_ERR = 192,           /* Password is incorrect */
        IMF_CRYPT_NOTSUP_ERR = 193,       /* Crypted PDF or stand alone, open password not sup */
        IMF_FONT_MISSING_WARN = 194,      /* Font data missing in pdfa */

        /* Algo codes incremental write */
        IMF_PDFCHANGEDXREF_WARN = 195,    /* xref table incremental updated */

        /* Images / IMG */
        IMG_SETTING_ERR = 196,            /* illegal parameter when call to imgsini */
        /// <summary>
        /// The in-memory image (IMG) block runs from 196 to 238. It is followed by a long run of
        /// anchor and template-matching codes, 213 to 238, that have no trailing comments. For
        /// those codes the suffix alone gives the severity.
        /// </summary>
        IMG_NOTENOUGHMEMORY_ERR = 197,    /* memory allocation failed */
        IMG_RECT_ERR = 198,               /* illegal parameter-rectangle in call to imgset */
        /// <summary>
        /// The trailing comment's "=0" is kept as written.
        /// </summary>
        IMG_DPI_ERR = 199,                /* illegal dpi value (must be =0) */
        IMG_NOTFOUND_ERR = 200,           /*the image number in the document parameter does not exist*/
        IMG_COMPRESSED_ERR = 201,         /* the bitmap has been compressed and must be uncompressed first */
        IMG_BITMAPADDRESS_ERR = 202,      /* impossible to get the image bitmap address */
        IMG_BITSPERPIXEL_ERR = 203,       /* incorrect value of bits per pixel */
        IMG_NOTATTACHED_ERR = 204,        /* attempt to use an image that was never attached to a page */
        IMG_HANDLE_ERR = 205,             /* illegal image handle value in pmt-if or imgget param */
        IMG_BUFFEROVERFLOW_ERR = 206,     /* image upload buffer overflow */
        IMG_ACCESS_ERR = 207,             /* error accessing the image structure area */
        IMG_NOMORE_WARN = 208,            /* legacy code, internal use only */
        IMG_SIZE_ERR = 209,               /* image not in a fixed size format */
        IMG_INVALIDOP_ERR = 210,          /* Attempting to use an image to store the wrong type of data.  */
        IMG_ZONE_ERR = 211,               /* Error in image zone. IPHMEIJGAD */
        /// <summary>
        /// When this warning is raised, a default DPI is used if one is needed, so processing
        /// continues with an assumed resolution.
        /// </summary>
        IMG_DPI_WARN = 212,               /* Warning - will result in default DPI being used if required. */
        IMG_ANCHOR_WARN = 213,            /* OmniPage could not find an intersection with the anchor. */
        IMG_ANCHORNOTFOUND_ERR = 214,     /* Could not find the anchor in the image. */
        IMG_NOTEXTZONE_WARN = 215,        /* No text zones were defined in the template. */
        IMG_ANCHORNOTEXIST_ERR = 216,     /* Could not find the named anchor in the template. */
        IMG_TEMPLATENOTMATCHED_ERR = 217, /* The current template does not match the document. */
        IMG_ANCHOR_CONTENT_ERR = 218,     /* The anchor's content does not match the image */
        IMG_ANCHORMOREFOUND_WARN = 219,   /* OmniPage found more than one matching anchor */
        IMG_TRANSFORM_ERR = 220,          /* An error in the call to imgTransform */
        /// <summary>
        /// A low-confidence match is reported without an _ERR or _WARN suffix. Decide explicitly
        /// how callers should treat it.
        /// </summary>
        IMG_MATCHING_LOW_CONFIDENCE = 221,/* Template Matching Low Confidence. */
        IMG_ANCHOR_CHECKNOTFOUND_ERR = 222,
        IMG_ANCHOR_REFERENCENOTFOUND_ERR = 223,
        IMG_ANCHOR_MOREREFERENCE_ERR = 224,
        IMG_ANCHOR_SELECTORNOTFOUND_ERR = 225,
        IMG_ANCHOR_RECOGNITION_ERR = 226,
        IMG_ANCHOR_SKIP_WARN = 227,
        IMG_ANCHOR_VALUE_WARN = 228,
        IMG_ANCHOR_ZONEISNOTANCHORED_WARN = 229,
        IMG_ANCHOR_TOOFEWANCHORS_WARN = 230,
        IMG_ANCHOR_TOOMANYANCHORS_WARN = 231,
        IMG_ANCHOR_POSITION_WARN = 232,
        IMG_ANCHOR_SIMILARTEXT_WARN = 233,
        IMG_ANCHOR_NOTREFERENCED_WARN = 234,
        IMG_ANCHOR_CHECKDRIFTTOOLARGE_WARN = 235,
        IMG_ANCHOR_DRIFTNOTCONSISTENT_WARN = 236,
        IMG_ANCHOR_CHECKANCHORSKIPPED_WARN = 237,
        IMG_TEMPLATEFAILED_WARN = 238,

        /* Page-store / PAG */
        PAGE_NOTFOUND_ERR = 239,          /* attempt to access a page that does not in the page store */
        /// <summary>
        /// The page-store codes, 239 to 241, use the word PAGE in their names. MGR_ERR at 242 is
        /// grouped here but carries a memory meaning.
        /// </summary>
        PAGE_HANDLE_ERR = 240,            /* bad image or page handle */
        PAGE_NOT_IN_PAGESTORE_ERR = 241,  /*page not in page store and must be*/
        MGR_ERR = 242,                    /*not enough memory*/

        /* OCR / OCR */
        NO_TXT_WARN = 243,                /*no text extracted from image (no Warning)*/
        /// <summary>
        /// NO_TXT_WARN marks a page with no extracted text. An empty result can be valid, for
        /// example a blank or picture-only page.
        /// </summary>
        OCR_NO_MODULE_WARN = 244,         /* not finished */

        /* Zones / ZON */
        ZONE_NOTFOUND_ERR = 245,          /*zone was not found*/
        ZONE_NOTFOUND_WARN = 246,         /* zone not found */
        /// <summary>
        /// Zone codes run from 245 to 257. Several warnings here mean a zone was silently adjusted:
        /// clipped to the image, or enlarged to at least 10 lines by 10 pixels. The zone then
        /// differs from the requested geometry.
        /// </summary>
        ZONE_POSITION_ERR = 247,          /*given position out of AP-layer*/
        ZONE_EXISTING_SEQ_ERR = 248,      /*sequence number already exists*/
        ZONE_FILE_ERR = 249,              /* Bad ZIF file format */
        /// <summary>
        /// The rectangle limit comes from 16-bit coding. Merged zone bounds therefore cannot exceed
        /// what 16 bits can hold.
        /// </summary>
        ZONE_SIZE_ERR = 250,              /* Fail to merge zones, bounding rect too big for 16 bits coding */
        ZONE_SHAPE_ERR = 251,             /*incorrect zone shape*/
        ZONE_IMAGE_DOWNSAMPLED_WARN = 252,  /*zone rectangle forced to be inside image rectangle*/
        ZONE_SIZE_WARN = 253,             /* zone rectangle forced to a minimun of 10 lines by 10 pixels */
        ZONE_NO_FIELDNAME_WARN = 254,     /* field name is empty */
        EXTRACTED_TXT_WARN = 255,         /* Maintenance use only. */
        LANGDET_INHERITED_WARN = 256,     /* Language has been inherited by closest WholeMatch zone while it had failed autodetecting its own language when running Language Dectin phase */
        ZONE_OUTOFTHEIMAGE_ERR = 257,     /* zone rectangle out of image size */

        /* OCRSPL MORpho */
        MOR_INIT_ERR = 258,
        /// <summary>
        /// MOR_, BAR_, DOT_, OMR_ and HNR_ codes share this block, 258 to 282, so the prefix, not
        /// the range, identifies the recognizer that failed.
        /// </summary>
        MOR_DOS_ERR = 259,
        MOR_BCTNOTFOUND_ERR = 260,
        MOR_BCTCORRUPTED_ERR = 261,
        MOR_BCTVERSION_ERR = 262,
        MOR_TOOLARGE_ERR = 263,
        MOR_FILECORRUPTED_ERR = 264,
        MOR_INTERNAL_ERR = 265,
        MOR_GPFAULT_ERR = 266,
        BAR_ERR = 267,                    /* Error with a barcode module */
        BAR_NOT_ENOUGH_MEMORY_ERR = 268,  /* Barcode: not enough memory */
        BAR_NO_CODE_ERR = 269,            /* Barcode: no barcode */
        BAR_INVALID_CODE_ERR = 270,       /* Barcode: barcode not readable */
        BAR_NOT_DEFINIT_ERR = 271,        /* Barcode: barcode type not defined for this module */
        BAR_INCOMPATIBLE_TYPE_ERR = 272,  /* Barcode: barcode combination incompatible with module */
        BAR_DEPRECATED_TYPE_ERR = 273,    /* Barcode: barcode type not recognized anymore */
        /// <summary>
        /// A barcode recognized without a known type still returns a result, and this warning marks
        /// it.
        /// </summary>
        BAR_TYPE_WARN = 274,              /* Barcode recognized without type (CMC-7 returned) */
        BAR_UNCOMBINABLE_TYPE_ERR = 275,  /* Barcode: barcode combination incompatible with module */
        BAR_NOTSUPPORTED_TYPE_ERR = 276,  /* Barcode:  barcode type not supported */
        BAR_TOOLARGE_ERR = 277,           /* Barcode: barcode zone is too large */
        /// <summary>
        /// The barcode value is exported, but only to the output named in the trailing comment and
        /// not through zones.
        /// </summary>
        BAR_NOTSUPPORTED_CHAR_WARN = 278, /* Barcode: barcode type not supported by lizard zones and exported to JET-REP only */
        DOT_ERR = 279,
        OMR_ERR = 280,
        HNR_TBSCORRUPTED_ERR = 281,       /* corrupted knowledge file */
        HNR_SYNTAX_WARN = 282,            /* syntax error in some field of handwriting spec file */

        /* HEXChopper */
        RER_INTERNAL_ERR = 283,
        /// <summary>
        /// RER_ codes span three comment groups, 283 to 287, under a single prefix.
        /// </summary>
        RER_NOKNOWLEDGEFILE_ERR = 284,

        /* Char selection in 1041 */
        RER_NOCHARSET_SET_ERR = 285,
        RER_NOTSUPPORTED_CHARSET_ERR = 286,

        /* User defined */
        RER_SPECFILE_NOTFOUND_ERR = 287,

        /* Spell */
        SPL_MEMORY_ERR = 288,             /* Not enouth memory error.  */
        /// <summary>
        /// The spelling (SPL) block runs from 288 to 321. Codes 304 to 321 all describe
        /// regular-expression syntax in the spell engine, so any of them means the pattern needs
        /// fixing, not that the data is bad.
        /// </summary>
        SPL_NOINIT_ERR = 289,             /* not  initialization  */
        SPL_FOPEN_ERR = 290,              /* Can't open a file  */
        SPL_FREAD_ERR = 291,              /* Read error  */
        SPL_FWRITE_ERR = 292,             /* Write error  */
        SPL_BADFILEFORMAT_ERR = 293,      /* Bad file Format  */
        SPL_INIT_ERR = 294,               /* Empty Word Handle  */
        SPL_CLOSE_ERR = 295,              /* Error to close Word box  */
        SPL_LANG_ERR = 296,               /* Error in Field Language  */
        SPL_HANDLE_ERR = 297,             /* Error on hWrd Handle  */
        /// <summary>
        /// Reached at end of file while enumerating. It ends a loop normally.
        /// </summary>
        SPL_NOMORE_WARN = 298,            /* End Of File  */
        SPL_INTERNAL_ERR = 299,           /* C++ internal error  */
        /// <summary>
        /// Adding a word that already exists in the user dictionary returns this code. Callers that
        /// add words repeatedly may want to treat it as "already present".
        /// </summary>
        SPL_DUPWORD_ERR = 300,            /* duplicate UD entry  */
        SPL_NOTFOUND_ERR = 301,           /* UD entry not found  */
        SPL_BADWORD_ERR = 302,            /* invalid or unknown type parameter in xxxxW command  */
        SPL_UDSECT_ERR = 303,             /* Wrong parameter in xxxxW command [xxxxW, SECT, n, m]   */
        SPL_REGEXP_SYNTAX_ERR = 304,      /* regexp syntax error  */
        SPL_EXISTSECT_WARN = 305,         /* logical section already exists  */
        SPL_REGEXP_NOMATCH_ERR = 306,     /* string does't match the syntax  */
        SPL_REGEXP_NOMATCH_WARN = 307,
        SPL_REGEXP_EXCLUSIVE_ERR = 308,   /* Regular expression uses an exclusive or character (^). The ^ charater is reserved in UNICODE and cannot be used. */
        /// <summary>
        /// Ranges need their start below their end, for example a-z but not z-a.
        /// </summary>
        SPL_REGEXP_WRONGRANGE_ERR = 309,  /* range start must be < range end */
        SPL_REGEXP_SETINRANGE_ERR = 310,  /* tried to use a regexp range on set defined by \a, \n, \c, \k notation */
        SPL_REGEXP_INVALIDCHR_ERR = 311,  /* 3 or more digits octal notation char \oxyz or invalid hexadecimal \xyz char */
        SPL_REGEXP_UNBALANCED1_ERR = 312, /* Unbalanced [ ] */
        SPL_REGEXP_UNBALANCED2_ERR = 313, /* Unbalanced { } */
        SPL_REGEXP_UNBALANCED3_ERR = 314, /* Unbalanced () */
        /// <summary>
        /// The {m,n} form allows at most two numbers, and m must not exceed n: {2,5} is accepted,
        /// {5,2} gives 316 and {1,2,3} gives 315.
        /// </summary>
        SPL_REGEXP_WRONGNUMBER_ERR = 315, /* More than 2 numbers in {   } */
        SPL_REGEXP_WRONGUPPER_ERR = 316,  /* First number in { } is bigger than second */
        SPL_REGEXP_ESCAPE_ERR = 317,      /* Invalid escape sequence */
        SPL_REGEXP_HEXA_ERR = 318,        /* Regular expression syntax error, hexadecimal notation reserved for UNICODE and cannot be used here. */
        SPL_REGEXP_MULTIPLICATOR_ERR = 319,  /* +,*,? have no item to apply to, or more than 2 *,? */
        SPL_REGEXP_ZERO_WIDTH_ERR = 320,  /* Zero-width regular expressions are not supported. */
        SPL_REGEXP_UNEXPECTED_ERR = 321,  /* Invalid regular expression operator. */

        /* API Plus / APIP */
        APIP_INIT_ERR = 322,              /* error in APIplus initialization */
        /// <summary>
        /// APIP_NOMORE_WARN, like FILE_NOMORE_WARN, CHR_NOMORE_WARN, IMG_NOMORE_WARN and
        /// SPL_NOMORE_WARN, is marked internal. These codes are not meant as failures for callers.
        /// </summary>
        APIP_PARAM_ERR = 323,             /* error: invalid parameter requested */
        APIP_NOMORE_WARN = 324,           /*legacy code, internal use only */
        APIP_INTERNAL_ERR = 325,          /*internal error, should never be returned unless a bug*/

        /* Legacy Lizard "get last error" properties */
        L_WARNINGS = 326,                 /* 			// warnings count			*/
        /// <summary>
        /// Codes 326 to 375 are kept for the older "get last error" interface. L_WARNINGS at 326,
        /// L_ERRORS at 331 and L_FATALERRORS at 367 name counts, not single failures. The members
        /// after each count name the kinds counted.
        /// </summary>
        L_WARNING_NOTFOUND = 327,         /* 			// item not found */
        L_WARNING_NOTOPENED = 328,        /* 			// error but can retry successfully */
        L_WARNING_MISSING = 329,          /* 			// file, lets perhaps app work */
        L_WARNING_SUBSTITUTED = 330,      /* 			// indicate if something wrong has been detected */
        L_ERRORS = 331,                   /* 			// errors count	 */
        L_ERROR_NOID = 332,               /* 			// missing data */
        L_ERROR_OBJID = 333,              /* 			// UDM object id is incorrect or null			*/
        L_ERROR_OBJTYPE = 334,            /* 			// Erroneous object type */
        L_ERROR_FILE = 335,               /* 			// File error good for status codes */
        L_ERROR_FILE_OPEN = 336,          /* 			// Opening file error */
        L_ERROR_FILE_CLOSE = 337,         /* 			// Closing file error */
        L_ERROR_FILE_SEEK = 338,          /* 			// Error seeking file */
        L_ERROR_FILE_READ = 339,          /* 			// Error loading a file */
        L_ERROR_FILE_WRITE = 340,         /* 			// Error saving a file */
        L_ERROR_FILE_FORMAT = 341,        /* 			// Wrong file format */
        L_ERROR_PARAMETER = 342,          /* 			// General wrong parameter error */
        L_ERROR_RANGE = 343,              /* 			// Setting param out of range */
        L_ERROR_CALL = 344,               /* 			// Bad function call */
        L_ERROR_CONVERTER = 345,          /* 			// Converter error (window of Dlg 2.0) 			*/
        L_ERROR_BADVERSION = 346,         /* 			// Bad doc layer version			*/
        L_ERROR_IMAGE = 347,              /* 			// Image layer error (PG)*/
        L_ERROR_DTK = 348,                /* 			// Erroneous DataTransferKit object id 			*/
        L_ERROR_READONLY = 349,           /* 			// Document is read-only 			*/
        L_ERROR_OUTPUT_MODE = 350,        /* 			// Writing zones to a Document */
        L_ERROR_APPSET = 351,             /*  // error during application settings. See the SMath  */
        /// <summary>
        /// Triggered by loading more than 1024 rows.
        /// </summary>
        L_ERROR_PRERENDERING = 352,       /*  // error during loading more than 1024 rows.  */
        L_ERROR_NOACCESS = 353,           /*  // access denied  */
        L_ERROR_NOTIMPLEMENTED = 354,     /*  // Unimplemented yet error  */
        L_ERROR_MASTERSOFT = 355,         /*  // mastersoft converter error  */
        L_ERROR_ABORTED = 356,            /* it is here to check RSD_ABORTED error  */
        L_ERROR_CONV_NODOCUMENT = 357,    /*  // there is no current document. Conversion wasn't initialized  */
        L_ERROR_CONV_LECSO = 358,         /*  // google docs - internally used  */
        /// <summary>
        /// Triggered by 255 or more sheets.
        /// </summary>
        L_ERROR_TOO_MANY_SHEETS = 359,    /* 	// dBase - too many Excel sheets - 255 or more  */
        L_ERROR_DOCFORMATTER = 360,       /*  // error with Document Formatter Module   */
        L_ERROR_STOP = 361,               /* error while TTS - it isn't clear error  */
        L_ERROR_VOCALIZER = 362,          /* 	error while TTS on stage of check voice  */
        L_ERROR_NO_VOCALIZER_VOICE = 363, /*  // can't find voice data for TTS  */
        L_ERROR_REALSPEAK = 364,          /* 	error while TTS  */
        L_ERROR_NO_REALSPEAK_VOICE = 365, /* 	can't find voice data for TTS  */
        L_ERROR_CODEC = 366,              /* 	/ QinetiQ audio codec error / */

        /* Legacy Lizard ICR file errors */
        L_FATALERRORS = 367,              /* fatal errors count */
        /// <summary>
        /// L_FATALERRORS at 367 opens the fatal-error group, which runs through 375.
        /// </summary>
        L_FERROR_MEMORY = 368,            /* 					// Memory problem*/
        L_FERROR_INTERNAL = 369,          /* 					// Internal dll problem	 */
        L_FERROR_FILEFORMAT = 370,        /* 					// Wrong DLL file type */
        L_FERROR_INDEX = 371,             /* 					// Wrong index	error */
        /// <summary>
        /// Raised when the engine was not initialized first.
        /// </summary>
        L_FERROR_RECAPI = 372,            /* 					// REC is not initialized (try call InitAPI) */
        L_FERROR_NOSET = 373,             /* 					// No number set with index 			*/
        L_FERROR_PERMISSION = 374,        /* 					// OS Permission problem 			*/
        L_FERROR_MISSING = 375,           /* 					// Module file not found 	*/

        /* Legacy Lizard BRA file errors */
        BRA_INIT_ERR = 376,               /* Not an error code. For Drag&Sort API development.  */
        /// <summary>
        /// Codes 376 to 382 are marked as not being error codes. Do not show them to users as
        /// failures.
        /// </summary>
        MAT_INIT_ERR = 377,               /* Not an error code. For Drag&Sort API development.  */
        BAR_AMP_INIT_ERR = 378,           /* Not an error code. For Drag&Sort API development.  */
        MTX_INIT_ERR = 379,               /* Not an error code. For Drag&Sort API development.  */
        FRX_INIT_ERR = 380,               /* Not an error code. For Drag&Sort API development.  */
        ASN_INIT_ERR = 381,               /* Not an error code. For Drag&Sort API development.  */
        MNG_INIT_ERR = 382,               /* Not an error code. For Drag&Sort API development.  */

        /* Structure templates for Strings / STS */
        STSMN_HANDLE_ERR = 383,
        /// <summary>
        /// The structure-template (STS) block runs from 383 to 393. Most of its operations need a
        /// current session first.
        /// </summary>
        STSMN_NOSETTING_ERR = 384,        /*No current session*/
        STSMN_BADTYPE_ERR = 385,          /*This field is not of a type that can be merged into this template*/
        STSMN_OPNOTALLOWED_ERR = 386,     /*This operation is not allowed. Creating a session may be necessary first.*/
        STSMN_PARAMETER_ERR = 387,        /*invalid STS parameter*/
        STSMN_INVALIDFILE_ERR = 388,      /*invalid STS file format*/
        STSMN_NOTFOUND_ERR = 389,         /*Structure not found*/
        /// <summary>
        /// The saved structure tree holds at most 2000 structures, and this warning reports that
        /// the limit was reached.
        /// </summary>
        STSMN_FULLSAVEDTREE_WARN = 390,   /*Saved Structure tree : Too many structures (max : 2000)*/
        STSMN_BADORMISSINGREF_ERR = 391,  /*missing or bad given reference to TMPL.USR*/
        STSMN_EMPTYPENDVAL_WARN = 392,    /*empty pending value : need to set a not empty value*/
        STSMN_NOSESSION_ERR = 393,        /*No current session*/

        /* IPRO */
        IPRO_E_NOTALLOWED = 394,       /*not allowed to call log from within a callback*/
        /// <summary>
        /// IPRO codes, 394 to 412, use an E/W infix instead of a suffix to mark severity.
        /// IPRO_W_ZONEINVALID is the only warning among them.
        /// </summary>
        IPRO_E_TOOMANYENGINE = 395,    /*only one engine allowed per library instance*/
        /// <summary>
        /// The *INITFAILED codes each name the subsystem whose startup failed. Only one engine is
        /// allowed per library instance, per IPRO_E_TOOMANYENGINE.
        /// </summary>
        IPRO_E_ENGINEINITFAILED = 396, /*engine init error */
        IPRO_E_IMAGEFILESINITFAILED = 397, /*image file system init error (SMTIO) */
        IPRO_E_MEMORYBITMAPSINITFAILED = 398, /*memory bitmap init error*/
        IPRO_E_UDMANAGERINITFAILED = 399, /*UDManager init error*/
        IPRO_E_BARCODETYPESINITFAILED = 400, /*Barcode types init error. Type associated with barcode has not been found in mod file*/
        IPRO_E_MODULEINFOSINITFAILED = 401, /*Module info init error, <module info>.mod file has not been found*/
        IPRO_E_UILANGUAGESINITFAILED = 402, /*UI language init error. Language associated with UI is missing from module info file*/
        IPRO_E_SPELLLANGUAGESINITFAILED = 403, /*Spell languages init error, not enouth memory*/
        IPRO_E_DOCUMENTSINITFAILED = 404, /*Document init error*/
        IPRO_E_SCANNERSINITFAILED = 405, /*Scanner init error*/
        IPRO_E_SCANNERINITFAILED = 406, /*Cannot open selected scanner*/
        IPRO_E_CONVERTERSINITFAILED = 407, /*Converter init error*/
        IPRO_E_SETTINGMANAGERINITFAILED = 408, /*Settings manager init error*/
        IPRO_E_OBJECTISINVALID = 409, /*Object is not a valid <class>object. Object type doesn't correspond to function which is use to get object*/
        IPRO_E_CONVERTERMANAGERUNKNOWN = 410, /*Converter manager not found*/
        IPRO_E_CONVERTERNOTFOUND = 411, /*Converter not found*/
        IPRO_W_ZONEINVALID = 412, /*Zone object invalid or NULL*/

        /* DOCUMENT */
        DOCUMENT_INVALID_ERR = 413,  /*this document has either not been created or initialized properly*/
        /// <summary>
        /// The document block runs from 413 to 425. DOCUMENT_CANCEL at 420 reports a user stop
        /// during conversion, not a conversion fault.
        /// </summary>
        DOCUMENT_ACCESS_ERR = 414,       /*the document cannot be accessed. Most likely locked by another process or user.*/
        DOCUMENT_RDONLY_SAVE_ERR = 415,  /*trying to save a document in read only mode*/
        DOCUMENT_CONVERT_ERR = 416,      /*an error occurred during conversion*/
        DOCUMENT_SHAREVIOLATION_ERR = 417, /*the file which name is specified has already been opened in exclusive mode by another application.*/
        DOCUMENT_NOTEXIST_ERR = 418,     /*the file by which name the application wants to open already exists*/
        /// <summary>
        /// Can follow a failure to load the OCR module, so check module-loading codes when this
        /// appears.
        /// </summary>
        DOCUMENTMGR_NOTINIT_ERR = 419,   /*DocumentManager has not been initialized (maybe the OCR module could not be loaded)*/
        DOCUMENT_CANCEL = 420,          /*an eror due to user "stop" during the conversion*/
        DOCUMENT_VERSION_ERR = 421,     /*document is incompatible with the current version*/
        /// <summary>
        /// The ZoneOptions codes, 422 to 425, describe template problems. DOCUMENT_ZOP_NEEDOCR_ERR
        /// means the conversion path chosen does not include OCR.
        /// </summary>
        DOCUMENT_ZOP_ERR = 422,         /*ZoneOptions is incomplete or invalid*/
        DOCUMENT_ZOP_NOTFOUND_ERR = 423,/*ZoneOptions template name neames template which cannot be found*/
        DOCUMENT_ZOP_BADSHAPE_ERR = 424,/*bad ZoneOptions template: an image zone and a text zone are incompatible*/
        DOCUMENT_ZOP_NEEDOCR_ERR = 425, /*OCR is required but the conversion process doesn't make use of OCR*/

        /* WORKFLOW */
        WORKFLOW_START_ERR = 426,       /*error occured during the starting phase of the workflow*/
        /// <summary>
        /// The workflow block runs from 426 to 469 and mixes _ERR, _WARN and _INF. The _INF members
        /// carry a value, such as a count, a mode, an angle or a true/false flag, and are not
        /// failures.
        /// </summary>
        WORKFLOW_PROCESSED_ERR = 427,   /*the workflow has already been processed*/
        WORKFLOW_INTERACTIVE_ERR = 428, /*the workflow can't be automatically processed*/
        WORKFLOW_INPUT_ERR = 429,       /*the workflow input is nor valid or missing*/
        WORKFLOW_OUTPUT_ERR = 430,      /*the workflow output is nor valid or missing*/
        WORKFLOW_CREATION_ERR = 431,    /*the workflow could not be created*/
        WORKFLOW_INACTIVE_ERR = 432,    /*the workflow is inactive*/
        WORKFLOW_ACTIVE_ERR = 433,      /*the workflow is active*/
        WORKFLOW_INVALID_ERR = 434,     /*not a valid workflow*/
        WORKFLOW_DOCUMENT_ERR = 435,    /*invalid Document object (PCIcrDocument)*/
        WORKFLOW_ITEMNOTFOUND_ERR = 436, /*Specifies a specific workflow item*/
        WORKFLOW_PARAMNOTFOUND_ERR = 437, /*parameter name is not found*/
        WORKFLOW_PARAMEXISTS_ERR = 438, /*parameter exists*/
        /// <summary>
        /// The three counts, 439 to 441, are integers from the recognition workflow item.
        /// </summary>
        WORKFLOW_RECCHARS_INF = 439,    /*recognized chars count (integer) returned by workflow item tool of recognition*/
        WORKFLOW_RECWORDS_INF = 440,    /*recognized words count (integer) returned by workflow item tool of recognition*/
        WORKFLOW_RECREJCHARS_INF = 441, /*rejected chars count (integer) returned by workflow item tool of recognition*/
        WORKFLOW_LDFAXCORR_INF = 442,   /*LIZARDDESKEW mode (see lddskm enum)*/
        /// <summary>
        /// The angle is in degrees, measured clockwise.
        /// </summary>
        WORKFLOW_LDROT_INF = 443,       /*rotation done by LIZARDDESKEW. The value is a LongValue indicating the angle in degrees using clockwise rotation.*/
        WORKFLOW_LDSKEW_WARN = 444,     /*skew angle successfully corrected*/
        WORKFLOW_BARCODE_INF = 445,     /*barcode detection indication (true | false)*/
        WORKFLOW_BARCODE_ERR = 446,     /*barcode recognition error*/
        WORKFLOW_LDPATTERN_WARN = 447,  /*Pattern discarded*/
        WORKFLOW_HWND_ERR = 448,        /*Specified window handle does not identify an existing window*/
        WORKFLOW_HWNDCREATE_ERR = 449,  /*Specified window handle must be the handle to the control window of an ActiveX*/
        WORKFLOW_HWND_WARN = 450,
        WORKFLOW_RECLANGCONF_WARN = 451, /*The workflow item tool of recognition has a different language configuration than that of the workflow*/
        WORKFLOW_ZNMANUAL_INF = 452,    /*Indicates if OmniPage uses Text Zone Editor to manually define zones to recognize (true) or not (false)*/
        /// <summary>
        /// If WORKFLOW_ZNTEMPLATE_INF is true, WORKFLOW_ZNMANUAL_INF must also be true.
        /// </summary>
        WORKFLOW_ZNTEMPLATE_INF = 453,   /*Indicates if OmniPage uses Text Zone Editor to edit and validate a template. If true, WORKFLOW_ZNMANUAL_INF must also be true.*/
        WORKFLOW_IPNOTOOL_ERR = 454,     /*The tool has not been configured for this workflow item*/
        WORKFLOW_IPLOAD_ERR = 455,      /*An error occured while loading the tool file*/
        /// <summary>
        /// If this is true, WORKFLOW_IPMANUAL_INF at 457 is ignored.
        /// </summary>
        WORKFLOW_IPTEMPLATE_INF = 456,  /*Indicates if OmniPage uses Image Process Tool to edit and correct a template. If true, OmniPage ignores WORKFLOW_IPMANUAL_INF. */
        WORKFLOW_IPMANUAL_INF = 457,    /*Indicates if OmniPage attends for the user to correct the image in full manual mode (=true) or manually with no mouse-based corrections (= false). */
        WORKFLOW_IPMANUAL_WARN = 458,   /*Image Process Tool trace was missing and OmniPage performed the tool steps manually*/
        WORKFLOW_EDBLANK_WARN = 459,    /*empty document or no data has been extracted*/
        WORKFLOW_EDCONVERT_WARN = 460,  /*an error occured while converting the input page to the given output format*/
        WORKFLOW_EDNOFILE_WARN = 461,   /*the file which name is given exists neither on disk nor in the document*/
        /// <summary>
        /// The page range here must cover zero or one page.
        /// </summary>
        WORKFLOW_DEPAGERANGE_ERR = 462, /*DocumentExtract is configured to extract >= 1 image (PageRange should be set to one or zero pages)*/
        WORKFLOW_DETEMPLATE_ERR = 463,  /*the template selected by ZoneOptions could not be found*/
        WORKFLOW_LDPDFCREATE_ERR = 464, /*PDF file creation error*/
        WORKFLOW_GOOGLEDOCS_FILETYPE_ERR = 465,   /*Google Docs unable to retrieve file type*/
        WORKFLOW_EVERNOTE_FILETYPE_ERR = 466,     /*EverNote unable to retrieve file type*/
        WORKFLOW_LDBLANKPAGE_WARN = 467,/*Blank pages were discarded*/
        WORKFLOW_INTERACTIONSUPRESSED_WARN = 468, /*Internet-related error. Output not generated*/
        /// <summary>
        /// The workflow's own cancel code is a warning, not an error.
        /// </summary>
        WORKFLOW_CANCEL_WARN = 469,     /*the workflow has been canceled*/

        /* Links errors 470 etc. */
        LINK_MORESPACE_ERR = 470,       /* The format of the file is not supported and data has been lost during import */
        /// <summary>
        /// The link codes start at 470 and are the last block. LINK_CANCEL_WARN covers both a user
        /// cancel and a timeout, so the code alone cannot tell the two apart.
        /// </summary>
        LINK_CANCEL_WARN = 471,         /* The task was cancelled by the user or by a timeout on the document formatter. */
	    LINK_NOTAUTHORIZED_ERR = 472,   /* The user is not authorized to obtain the file. */
    	LINK_NOTFOUND_ERR = 473,        /* The specified file does not exist or is not reachable in the given context. */
	    LINK_FILEEXISTS_ERR = 474,      /* Unable to obtain the file because one already exists under that name. */

        /* End of the list */
    }

    /// <summary>
    /// Callback delegate for CSDK processing interruption
    /// </summary>
    /// <returns>true to continue processing, false to interrupt processing</returns>
    public delegate Boolean ShouldContinue();
}
