-- The stand-in data server: tables made at first start. Every table is keyed by ShopCode; RowID
-- is the row version the client numbers (RowID.New) and checks on update and delete.
CREATE TABLE Shop (ShopCode TEXT PRIMARY KEY, ShopPassword TEXT, RootPassword TEXT DEFAULT '', Name TEXT DEFAULT '', ShopID TEXT DEFAULT '', KanaName TEXT DEFAULT '',
 AddressNumberH TEXT DEFAULT '', AddressNumberL TEXT DEFAULT '', AddressKind TEXT DEFAULT '', AddressName1 TEXT DEFAULT '', AddressName2 TEXT DEFAULT '', AddressName3 TEXT DEFAULT '', AddressName4 TEXT DEFAULT '',
 Fax1 TEXT DEFAULT '', Fax2 TEXT DEFAULT '', Fax3 TEXT DEFAULT '', Tel1 TEXT DEFAULT '', Tel2 TEXT DEFAULT '', Tel3 TEXT DEFAULT '', EmailUser TEXT DEFAULT '', EmailServer TEXT DEFAULT '',
 AddressFlag TEXT DEFAULT '', Tariff INTEGER DEFAULT 0, RoundKind TEXT DEFAULT '', PointModeKind TEXT DEFAULT '', DiscountPoint INTEGER DEFAULT 0, PointDiscount INTEGER DEFAULT 0,
 MultiUseKind TEXT DEFAULT '', UseStartDate TEXT, ShopStartBaseTime TEXT DEFAULT '0:00', AccountCode TEXT DEFAULT '', GoodsDiscountKind TEXT DEFAULT '', OutsideTaxCalcKind TEXT DEFAULT '',
 YearStartMonth INTEGER DEFAULT 1, ReceiptWSize INTEGER DEFAULT 0, RowID TEXT);
INSERT INTO Shop (ShopCode, ShopPassword, UseStartDate, RowID) VALUES (@ShopCode, @ShopPassword, @Now, @RowID);
CREATE TABLE ShopTime (ShopCode TEXT, WeekKind TEXT, BRKind TEXT, StartTime TEXT, EndTime TEXT, RowID TEXT);
-- A fresh shop's base week (WeekKind 0) opening hours, business (B) and reserve (R) alike as the shop screen saves them: the schedule needs a base row.
INSERT INTO ShopTime (ShopCode, WeekKind, BRKind, StartTime, EndTime, RowID) VALUES (@ShopCode, '0', 'B', '9:00', '18:00', @RowID), (@ShopCode, '0', 'R', '9:00', '18:00', @RowID);
CREATE TABLE Employee (ShopCode TEXT, EmployeeCode TEXT, EmployeeKind TEXT, NameS TEXT, NameF TEXT, KanaNameS TEXT, KanaNameF TEXT, SexKind TEXT, Birthday TEXT,
 AddressNumberH TEXT, AddressNumberL TEXT, AddressKind TEXT, AddressName1 TEXT, AddressName2 TEXT, AddressName3 TEXT, AddressName4 TEXT, Tel1 TEXT, Tel2 TEXT, Tel3 TEXT,
 Cellular1 TEXT, Cellular2 TEXT, Cellular3 TEXT, EmailUser TEXT, EmailServer TEXT, Remark TEXT, EmployKind TEXT, EnterDate TEXT, RetireDate TEXT, RetireDetail TEXT,
 WorkTimeKind TEXT, WorkTime TEXT, LeaveTime TEXT, RankCode TEXT, PaidHoliday INTEGER, PayKind TEXT, Pay INTEGER, DesignateKind TEXT, ReservePossibleNumber INTEGER,
 CashRegisterPassword TEXT, ActiveKind TEXT, RowID TEXT, PRIMARY KEY (ShopCode, EmployeeCode));
CREATE TABLE Users (ShopCode TEXT, UserCode TEXT, UserName TEXT, UserPassword TEXT, EmployeeCode TEXT, AuthorizeFlag TEXT, MainPanelAuthorizeFlag TEXT,
 OptionOfferAuthorizeFlag TEXT, ExportAuthorizeFlag TEXT, DMAuthorizeFlag TEXT, RowID TEXT, PRIMARY KEY (ShopCode, UserCode));
CREATE TABLE Menu (ShopCode TEXT, MenuKind TEXT, MenuCode TEXT, LongName TEXT, ShortName TEXT, GroupCode TEXT, SkillCode TEXT, UnitPrice INTEGER, TaxKind TEXT,
 Point INTEGER, Remark TEXT, ActiveKind TEXT, RowID TEXT, PRIMARY KEY (ShopCode, MenuKind, MenuCode));
CREATE TABLE ReserveMenu (ShopCode TEXT, ReserveMenuCode TEXT, Name TEXT, Symbol TEXT, Remark TEXT, EnforceMinute INTEGER, ActiveKind TEXT,
 PanelColorNumber INTEGER DEFAULT 0, PanelOrderNumber INTEGER DEFAULT 0, RowID TEXT, PRIMARY KEY (ShopCode, ReserveMenuCode));
CREATE TABLE WorkTime (ShopCode TEXT, EmployeeCode TEXT, WeekKind TEXT, WRKind TEXT, StartTime TEXT, EndTime TEXT, RowID TEXT);
CREATE TABLE ShopSchedule (ShopCode TEXT, TargetDate TEXT, BRKind TEXT, StartTime TEXT, EndTime TEXT, RowID TEXT, UpdateDateTime TEXT);
CREATE TABLE WorkSchedule (ShopCode TEXT, TargetDate TEXT, EmployeeCode TEXT, WRKind TEXT, StartTime TEXT, EndTime TEXT, RowID TEXT, UpdateDateTime TEXT);
CREATE TABLE ShopPlan (ShopCode TEXT, Sequence INTEGER, ShopPlanKind TEXT, PlanTermKind TEXT, DayWeekFlag TEXT, WeekInterval INTEGER, WeekNumber INTEGER,
 TermStartMonth INTEGER, TermStartDay INTEGER, TermEndMonth INTEGER, TermEndDay INTEGER, HolidayPriorityKind TEXT, AllDayKind TEXT, TargetStartDate TEXT, TargetEndDate TEXT,
 StartTime TEXT, EndTime TEXT, ShopPlanReasonKind TEXT, PlanName TEXT, Remark TEXT, ShopPlanMgrNumber TEXT, RowID TEXT, InsertDateTime TEXT, UpdateDateTime TEXT);
CREATE TABLE WorkPlan (ShopCode TEXT, Sequence INTEGER, WorkPlanKind TEXT, PlanTermKind TEXT, DayWeekFlag TEXT, WeekInterval INTEGER, WeekNumber INTEGER,
 TermStartMonth INTEGER, TermStartDay INTEGER, TermEndMonth INTEGER, TermEndDay INTEGER, HolidayPriorityKind TEXT, AllDayKind TEXT, TargetStartDate TEXT, TargetEndDate TEXT,
 StartTime TEXT, EndTime TEXT, WorkPlanReasonKind TEXT, PlanName TEXT, Remark TEXT, WorkPlanMgrNumber TEXT, RowID TEXT, InsertDateTime TEXT, UpdateDateTime TEXT);
CREATE TABLE WorkPlanEmployee (ShopCode TEXT, Sequence INTEGER, EmployeeCode TEXT, RowID TEXT, UpdateDateTime TEXT);
CREATE TABLE Holiday (ShopCode TEXT, TargetYear INTEGER, MonthHolidayFlag1 TEXT, MonthHolidayFlag2 TEXT, MonthHolidayFlag3 TEXT, MonthHolidayFlag4 TEXT, MonthHolidayFlag5 TEXT, MonthHolidayFlag6 TEXT, MonthHolidayFlag7 TEXT, MonthHolidayFlag8 TEXT, MonthHolidayFlag9 TEXT, MonthHolidayFlag10 TEXT, MonthHolidayFlag11 TEXT, MonthHolidayFlag12 TEXT, RowID TEXT, PRIMARY KEY (ShopCode, TargetYear));
CREATE TABLE WorkOffDay (ShopCode TEXT, TargetYear INTEGER, EmployeeCode TEXT, MonthHolidayFlag1 TEXT, MonthHolidayFlag2 TEXT, MonthHolidayFlag3 TEXT, MonthHolidayFlag4 TEXT, MonthHolidayFlag5 TEXT, MonthHolidayFlag6 TEXT, MonthHolidayFlag7 TEXT, MonthHolidayFlag8 TEXT, MonthHolidayFlag9 TEXT, MonthHolidayFlag10 TEXT, MonthHolidayFlag11 TEXT, MonthHolidayFlag12 TEXT, RowID TEXT, UpdateDateTime TEXT, PRIMARY KEY (ShopCode, TargetYear, EmployeeCode));
CREATE TABLE CommonName (ShopCode TEXT, NameKind TEXT, NameCode TEXT, NameNumber INTEGER, LongName TEXT, ShortName TEXT, Remark TEXT, ActiveKind TEXT, RowID TEXT,
 PRIMARY KEY (ShopCode, NameKind, NameCode));
CREATE TABLE Register (ShopCode TEXT, RegisterCode TEXT, Name TEXT, Remark TEXT, RowID TEXT, PRIMARY KEY (ShopCode, RegisterCode));
-- Options on offer (filled by whoever runs the server) and the options a shop has taken: none at first.
CREATE TABLE InternalOption (OptionID TEXT PRIMARY KEY, StartDate TEXT, OptionName TEXT, OptionKind TEXT, ContractKind TEXT, Price INTEGER, Tax INTEGER,
 FuncNoteURL TEXT, ReleaseDate TEXT, ImageKind TEXT, ActiveKind TEXT);
CREATE TABLE OptionUse (ShopCode TEXT, OptionID TEXT, ApplicationDate TEXT, License TEXT, RowID TEXT);
CREATE TABLE Warning (ShopCode TEXT, WarningKind TEXT, DetailMessage TEXT);
-- User-registration certificates: this server issues none, so the client's trial check stays in force.
CREATE TABLE Certificate (ShopCode TEXT, ApplicantCode TEXT, CertificateKind TEXT, TrialEmailUser TEXT, TrialEmailServer TEXT);
CREATE TABLE FuncUseHistory (ShopCode TEXT, FuncKind TEXT, OperationKind TEXT, MailContents TEXT, RowID TEXT, InsertDateTime TEXT);
CREATE TABLE Customer (ShopCode TEXT, CustomerCode TEXT, MemberCode TEXT, CustomerRegKind TEXT, NameS TEXT, NameF TEXT, KanaNameS TEXT, KanaNameF TEXT, SexKind TEXT,
 BirthYear TEXT, BirthMonth TEXT, BirthDay TEXT, BirthKind TEXT, AgeCode TEXT, AddressNumberH TEXT, AddressNumberL TEXT, AddressKind TEXT, AddressName1 TEXT,
 AddressName2 TEXT, AddressName3 TEXT, AddressName4 TEXT, Tel1 TEXT, Tel2 TEXT, Tel3 TEXT, Cellular1 TEXT, Cellular2 TEXT, Cellular3 TEXT, EmailUser TEXT,
 EmailServer TEXT, IntroducerCode TEXT, ChargeCode TEXT, DMEmailKind TEXT, DMPostKind TEXT, AttentionKind TEXT, Remark TEXT, ActiveKind TEXT, WorkCode TEXT,
 MarriageCode TEXT, HobbyCode TEXT, MotiveCode TEXT, PersonalityCode TEXT, Free1Code TEXT, Free2Code TEXT, Free3Code TEXT, Free4Code TEXT, Free5Code TEXT,
 RowID TEXT, PRIMARY KEY (ShopCode, CustomerCode));
CREATE TABLE Reserve (ShopCode TEXT, ReserveNumber TEXT, ReserveDate TEXT, ReserveBusinessDate TEXT, StartTime TEXT, EndTime TEXT, EmployeeCode TEXT,
 InstateKind TEXT, WebKind TEXT, ReceptionDate TEXT, ReceptionTime TEXT, WishEndTimeKind TEXT, WishEndTime TEXT, Remark TEXT, CustomerKind TEXT, CustomerCode TEXT,
 FreeCustomerNameS TEXT, FreeCustomerNameF TEXT, FreeCustomerTel1 TEXT, FreeCustomerTel2 TEXT, FreeCustomerTel3 TEXT, SexKind TEXT, AgeCode TEXT, MotiveCode TEXT,
 RowID TEXT, PRIMARY KEY (ShopCode, ReserveNumber));
CREATE TABLE ReserveDetail (ShopCode TEXT, ReserveDate TEXT, ReserveNumber TEXT, DetailNumber INTEGER, MenuCode TEXT, RowID TEXT);
CREATE TABLE Point (ShopCode TEXT, CustomerCode TEXT, Sequence INTEGER, PointKind TEXT, TargetDatetime TEXT, Point INTEGER, Remark TEXT, RowID TEXT);
CREATE TABLE Slip (ShopCode TEXT, InDate TEXT, SlipNumber TEXT, InBusinessDate TEXT, ReserveDate TEXT, ReserveNumber TEXT, CustomerKind TEXT, CustomerCode TEXT,
 FreeCustomerNameS TEXT, FreeCustomerNameF TEXT, FreeCustomerTel1 TEXT, FreeCustomerTel2 TEXT, FreeCustomerTel3 TEXT, SexKind TEXT, AgeCode TEXT, MotiveCode TEXT,
 NewKind TEXT, SlipKind TEXT, InTime TEXT, OutTime TEXT, PaymentCode TEXT, Tariff INTEGER, MenuDiscountPrice INTEGER, MenuDiscountPercent INTEGER, MenuDiscountCode TEXT,
 MenuDiscountReason TEXT, GoodsDiscountPrice INTEGER, GoodsDiscountPercent INTEGER, GoodsDiscountCode TEXT, GoodsDiscountReason TEXT, DiscountPrice INTEGER,
 DiscountPercent INTEGER, DiscountCode TEXT, DiscountReason TEXT, Price INTEGER DEFAULT 0, Point INTEGER DEFAULT 0, PointUse INTEGER DEFAULT 0, PointDiscountPrice INTEGER DEFAULT 0,
 Remark TEXT, ReceiptMoney INTEGER, ChangeMoney INTEGER, PointModeKind TEXT, DiscountPoint INTEGER, PointDiscount INTEGER, RoundKind TEXT, Tax INTEGER DEFAULT 0,
 MenuBeforePrice INTEGER, MenuPrice INTEGER, GoodsBeforePrice INTEGER, GoodsPrice INTEGER, BeforePrice INTEGER, GoodsDiscountKind TEXT, OutsideTaxCalcKind TEXT,
 PayCash INTEGER DEFAULT 0, ReceiptPrintDatetime TEXT, ReceiptPrintNumber INTEGER, RegisterCode TEXT, PrintNumber INTEGER, PrintDatetime TEXT, RowID TEXT);
CREATE TABLE SlipMenu (ShopCode TEXT, InDate TEXT, SlipNumber TEXT, DetailNumber INTEGER, MenuCode TEXT, MenuKind TEXT, MenuCount INTEGER, UnitPrice INTEGER, TaxKind TEXT,
 DiscountPrice INTEGER, DiscountPercent INTEGER, DiscountCode TEXT, DiscountReason TEXT, Point INTEGER, UnitDiscountPrice INTEGER, Price INTEGER, MenuPrice INTEGER,
 OutsideTax INTEGER, Remark TEXT);
CREATE TABLE SlipCharge (ShopCode TEXT, InDate TEXT, SlipNumber TEXT, ChargeKind TEXT, DetailNumber INTEGER, EmployeeCode TEXT, ChargeCode TEXT, DesignateKind TEXT, InBusinessDate TEXT);
-- National holidays, the same for every shop (filled by whoever runs the server).
CREATE TABLE InternalHoliday (HolidayDate TEXT PRIMARY KEY, HolidayName TEXT);
CREATE TABLE LatestNumber (ShopCode TEXT, CodeNumberKind TEXT, LatestCodeNumber INTEGER, RowID TEXT, PRIMARY KEY (ShopCode, CodeNumberKind));
CREATE TABLE AnalyzeSetting (ShopCode TEXT PRIMARY KEY, YearKind TEXT, YearStartMonth INTEGER, WeekStartDayKind TEXT, WeekStartKind TEXT, CompareKind TEXT, LostDays INTEGER, RowID TEXT);
CREATE TABLE PrepareMoney (ShopCode TEXT, PrepareNumber TEXT, Name TEXT, DefaultKind TEXT, TenThousandNumber INTEGER, FiveThousandNumber INTEGER, TwoThousandNumber INTEGER,
 ThousandNumber INTEGER, FiveHundredNumber INTEGER, HundredNumber INTEGER, FiftyNumber INTEGER, TenNumber INTEGER, FiveNumber INTEGER, OneNumber INTEGER, NoteMoney INTEGER,
 Total INTEGER, RowID TEXT, PRIMARY KEY (ShopCode, PrepareNumber));
CREATE TABLE RegisterCheck (ShopCode TEXT, RegisterCode TEXT, HistoryNumber TEXT, Sequence INTEGER, CheckStatusKind TEXT, PrepareDatetime TEXT, PrepareTime TEXT, PreEmployeeCode TEXT, PrepareMoney INTEGER, PrepareInputMoneyKind TEXT, PreTenThousandNumber INTEGER, PreFiveThousandNumber INTEGER, PreTwoThousandNumber INTEGER, PreThousandNumber INTEGER, PreFiveHundredNumber INTEGER, PreHundredNumber INTEGER, PreFiftyNumber INTEGER, PreTenNumber INTEGER, PreFiveNumber INTEGER, PreOneNumber INTEGER, PreNoteMoney INTEGER, PreRemark TEXT, CheckStartDate TEXT, CheckStartTime TEXT, CheckEndDate TEXT, CheckEndTime TEXT, ConfirmDate TEXT, ConfirmTime TEXT, ConfirmEmployeeCode TEXT, SalseMoney INTEGER, CashSalseMoney INTEGER, RegisterInMoney INTEGER, RegisterOutMoney INTEGER, RegisterMoney INTEGER, ConfirmInputMoneyKind TEXT, TenThousandNumber INTEGER, FiveThousandNumber INTEGER, TwoThousandNumber INTEGER, ThousandNumber INTEGER, FiveHundredNumber INTEGER, HundredNumber INTEGER, FiftyNumber INTEGER, TenNumber INTEGER, FiveNumber INTEGER, OneNumber INTEGER, NoteMoney INTEGER, Remark TEXT, DifferenceMoney INTEGER, Reason TEXT, RowID TEXT);
CREATE TABLE RegisterInOut (ShopCode TEXT, RegisterCode TEXT, HistoryNumber TEXT, InOutKind TEXT, TargetDate TEXT, TargetTime TEXT, OpenDate TEXT, OpenTime TEXT, EmployeeCode TEXT, UserCode TEXT, Money INTEGER, Remark TEXT, RowID TEXT);
CREATE TABLE DMMailServerSetting (ShopCode TEXT PRIMARY KEY, EmailUser TEXT, EmailServer TEXT, MailAccount TEXT, MailPassword TEXT, Name TEXT, POPPortNo TEXT, POPServerName TEXT, SendInterval TEXT, SendIntervalPerMail TEXT, SendNumber TEXT, SMTPAuthKind TEXT, SMTPAuthAccount TEXT, SMTPAuthPassword TEXT, SMTPPortNo TEXT, SMTPServerName TEXT, RowID TEXT);
CREATE TABLE DMMailTemplate (ShopCode TEXT, TemplateNumber INTEGER, Name TEXT, Subject TEXT, Body TEXT, Remark TEXT, RegisterDatetime TEXT, RowID TEXT, PRIMARY KEY (ShopCode, TemplateNumber));
CREATE TABLE ReceiptTemplate (ShopCode TEXT, ReceiptTemplateKind TEXT, ReceiptTemplateNumber INTEGER, Name TEXT, DefaultKind TEXT, ReceiptWSize INTEGER, RowID TEXT, PRIMARY KEY (ShopCode, ReceiptTemplateKind, ReceiptTemplateNumber));
CREATE TABLE ReceiptTemplateWord (ShopCode TEXT, ReceiptTemplateKind TEXT, ReceiptTemplateNumber INTEGER, Position INTEGER, ContentsKind TEXT, ExtendKind TEXT, BoldKind TEXT, ItalicKind TEXT, UnderlineKind TEXT, AlignmentKind TEXT, DataSourceKind TEXT, ContentsS TEXT, ContentsF1 TEXT, ContentsF2 TEXT, RowID TEXT);
CREATE TABLE ReportMailAddress (ShopCode TEXT, MailAddressNumber INTEGER, EmailUser TEXT, EmailServer TEXT, ActiveKind TEXT, RowID TEXT);
CREATE TABLE ReportMailSetting (ShopCode TEXT, ConditionNumber INTEGER, ActiveKind TEXT, Name TEXT, ReportMailKind TEXT, SendTime1ActiveKind TEXT, SendTime1 TEXT, SendTime2ActiveKind TEXT, SendTime2 TEXT, SendTime3ActiveKind TEXT, SendTime3 TEXT, ReportTimingKind TEXT, SendInterval TEXT, SlipDailyReportKind TEXT, RowID TEXT, PRIMARY KEY (ShopCode, ConditionNumber));
CREATE TABLE ReportMailDetail (ShopCode TEXT, ConditionNumber INTEGER, DetailNumber INTEGER, ReportFuncKind TEXT, ReportOperationKind TEXT);
CREATE TABLE DMHistory (ShopCode TEXT, DMHistoryNumber INTEGER, SettingNumber INTEGER, DMKind TEXT, DMEmailKind TEXT, EmployeeCode TEXT, Remark TEXT, Overview TEXT, EmailSendStartDatetime TEXT, EmailSendEndDatetime TEXT, PrintDatetime TEXT, InsertDatetime TEXT, RowID TEXT, PRIMARY KEY (ShopCode, DMHistoryNumber));
CREATE TABLE DMDetail (ShopCode TEXT, DMHistoryNumber INTEGER, CustomerCode TEXT, ReplyKind TEXT, Remark TEXT, Subject TEXT, Body TEXT, EmailSendStatus TEXT, EmailSendError TEXT, RowID TEXT);
-- Files handed over by FTP (exports): each has its own one-time account, ended (DisposeDateTime) when the client reports the file taken.
CREATE TABLE FtpFile (ShopCode TEXT, FileName TEXT, FileKey TEXT, HashValue TEXT, FtpUser TEXT PRIMARY KEY, FtpPass TEXT, InsertDateTime TEXT, DisposeDateTime TEXT);
-- Customer imports: the history of each, and its customers before they are registered.
CREATE TABLE CustomerImpHistory (ShopCode TEXT, HistoryNumber INTEGER, StartDateTime TEXT, UploadStartDateTime TEXT, TempRegStartDateTime TEXT, CustomerRegStartDateTime TEXT, EndDateTime TEXT, ImportStatusKind TEXT, HashValue TEXT, FileKey TEXT, RegCount INTEGER, RowID TEXT, PRIMARY KEY (ShopCode, HistoryNumber));
CREATE TABLE TempCustomer (ShopCode TEXT, HistoryNumber INTEGER, RowNumber INTEGER, CustomerCode TEXT, CustomerPassword TEXT, MemberCode TEXT, NameS TEXT, NameF TEXT, KanaNameS TEXT, KanaNameF TEXT, SexKind TEXT, BirthKind TEXT, BirthYear TEXT, BirthMonth TEXT, BirthDay TEXT, AddressNumberH TEXT, AddressNumberL TEXT, AddressKind TEXT, AddressName1 TEXT, AddressName2 TEXT, AddressName3 TEXT, AddressName4 TEXT, Tel1 TEXT, Tel2 TEXT, Tel3 TEXT, Cellular1 TEXT, Cellular2 TEXT, Cellular3 TEXT, EmailUser TEXT, EmailServer TEXT, Remark TEXT, MemberCodingKind TEXT, ErrorKind TEXT, RowID TEXT);
-- Test report mails asked for (ReportMailDao.SendTestMail): this stand-in sends no report mail, it keeps the request.
CREATE TABLE ReportMailTest (ShopCode TEXT, ReportMailKind TEXT, SlipDailyReportKind TEXT, ReportFuncOperationKinds TEXT, MailAddresses TEXT, InsertDateTime TEXT);
-- The sessions handed out at login; emptied at each start.
CREATE TABLE Session (SessionId TEXT PRIMARY KEY, ShopCode TEXT, LoginDateTime TEXT);
CREATE TABLE AnalyzeRange (ShopCode TEXT, AnalyzeRangeKind TEXT, Sequence INTEGER, RangeKind TEXT, StartTime TEXT, EndTime TEXT, StartValue INTEGER, EndValue INTEGER, RowID TEXT);
-- The bands the analyses use until a shop sets its own.
CREATE TABLE AnalyzeRangeDefault (AnalyzeRangeKind TEXT, Sequence INTEGER, RangeKind TEXT, StartTime TEXT, EndTime TEXT, StartValue INTEGER, EndValue INTEGER);
INSERT INTO AnalyzeRangeDefault (AnalyzeRangeKind, Sequence, RangeKind, StartTime, EndTime, StartValue, EndValue) VALUES
 ('TM', 1, 'D', '9:00', '12:00', NULL, NULL),
 ('TM', 2, 'D', '12:00', '15:00', NULL, NULL),
 ('TM', 3, 'D', '15:00', '18:00', NULL, NULL),
 ('TM', 4, 'D', '18:00', '21:00', NULL, NULL),
 ('AG', 1, 'U', '', '', NULL, 19),
 ('AG', 2, 'D', '', '', 20, 29),
 ('AG', 3, 'D', '', '', 30, 39),
 ('AG', 4, 'D', '', '', 40, 49),
 ('AG', 5, 'D', '', '', 50, 59),
 ('AG', 6, 'O', '', '', 60, NULL),
 ('CC', 1, 'U', '', '', NULL, 30),
 ('CC', 2, 'D', '', '', 31, 60),
 ('CC', 3, 'D', '', '', 61, 90),
 ('CC', 4, 'O', '', '', 91, NULL),
 ('CP', 1, 'U', '', '', NULL, 2999),
 ('CP', 2, 'D', '', '', 3000, 5999),
 ('CP', 3, 'D', '', '', 6000, 9999),
 ('CP', 4, 'O', '', '', 10000, NULL),
 ('EP', 1, 'U', '', '', NULL, 9999),
 ('EP', 2, 'D', '', '', 10000, 49999),
 ('EP', 3, 'D', '', '', 50000, 99999),
 ('EP', 4, 'O', '', '', 100000, NULL);
CREATE TABLE CustomerSearch (ShopCode TEXT, ConditionNumber INTEGER, ConditionName TEXT, ConditionRemark TEXT, CustomerRegKind TEXT, MemberCode TEXT, CustomerCode TEXT, KanaNameS TEXT, KanaNameF TEXT, NameS TEXT, NameF TEXT, SexKindList TEXT, BirthDateRangeKind TEXT, BirthYearS TEXT, BirthMonthS TEXT, BirthDayS TEXT, BirthKindS TEXT, BirthYearE TEXT, BirthMonthE TEXT, BirthDayE TEXT, BirthKindE TEXT, Tel TEXT, Cellular TEXT, EmailUser TEXT, EmailServer TEXT, DMEmailKind TEXT, DMPostKind TEXT, IntroducerKanaNameS TEXT, IntroducerKanaNameF TEXT, AddressNumberH TEXT, AddressNumberL TEXT, AddressKindList TEXT, AddressName1 TEXT, AddressName2 TEXT, AddressName3 TEXT, AddressName4 TEXT, AgeCodeList TEXT, WorkCodeList TEXT, MarriageCodeList TEXT, HobbyCodeList TEXT, PersonalityCodeList TEXT, MotiveCodeList TEXT, Free1CodeList TEXT, Free2CodeList TEXT, Free3CodeList TEXT, Free4CodeList TEXT, Free5CodeList TEXT, ChargeCodeList TEXT, FirstInDateRangeKind TEXT, FirstInDateS TEXT, FirstInDateE TEXT, LastInDateRangeKind TEXT, LastInDateS TEXT, LastInDateE TEXT, InstateCountRangeKind TEXT, InstateCountS TEXT, InstateCountE TEXT, TotalPriceRangeKind TEXT, TotalPriceS TEXT, TotalPriceE TEXT, ActiveKind TEXT, AttentionKind TEXT, Remark TEXT, BirthMonthList TEXT, ShichigosanYear TEXT, JusanmairiYear TEXT, ComingOfAgeYear TEXT, EntranceGradeList TEXT, EntranceYear TEXT, GraduationGradeList TEXT, GraduationYear TEXT, TermDateRangeKind TEXT, TermDateS TEXT, TermDateE TEXT, TermReserveCountRangeKind TEXT, TermReserveCountS TEXT, TermReserveCountE TEXT, TermInstateCountRangeKind TEXT, TermInstateCountS TEXT, TermInstateCountE TEXT, TermAveragePriceRangeKind TEXT, TermAveragePriceS TEXT, TermAveragePriceE TEXT, TermTotalPriceRangeKind TEXT, TermTotalPriceS TEXT, TermTotalPriceE TEXT, TermDMKindList TEXT, TermMenuList TEXT, TermMainChargeList TEXT, RegisterDateTime TEXT, RowID TEXT);
-- User-registration applications the client sends; applying issues no certificate.
CREATE TABLE Applicant (ShopCode TEXT, ApplicantCode TEXT, HistoryNumber INTEGER, ShopName TEXT, ShopKanaName TEXT, ShopMgrNameS TEXT, ShopMgrNameF TEXT, ShopMgrKanaNameS TEXT, ShopMgrKanaNameF TEXT, AddressNumberH TEXT, AddressNumberL TEXT, AddressKind TEXT, AddressName1 TEXT, AddressName2 TEXT, AddressName3 TEXT, AddressName4 TEXT, Tel1 TEXT, Tel2 TEXT, Tel3 TEXT, Fax1 TEXT, Fax2 TEXT, Fax3 TEXT, EmailUser TEXT, EmailServer TEXT, BusinessKind TEXT, BusinessKindOther TEXT, CorpFormKind TEXT, CorpName TEXT, CorpKanaName TEXT, PresidentNameS TEXT, PresidentNameF TEXT, PresidentKanaNameS TEXT, PresidentKanaNameF TEXT, CorpAddressNumberH TEXT, CorpAddressNumberL TEXT, CorpAddressKind TEXT, CorpAddressName1 TEXT, CorpAddressName2 TEXT, CorpAddressName3 TEXT, CorpAddressName4 TEXT, CorpTel1 TEXT, CorpTel2 TEXT, CorpTel3 TEXT, CorpFax1 TEXT, CorpFax2 TEXT, CorpFax3 TEXT, CorpEmailUser TEXT, CorpEmailServer TEXT, RowID TEXT, InsertDateTime TEXT);
CREATE TABLE InternalAddress (AddressNumber TEXT, AddressKind TEXT, AddressName1 TEXT, AddressName2 TEXT);
-- Payment accounts and credit-card forms for paid options: this server takes no payment, so these stay empty.
CREATE TABLE PaymentAccount (ShopCode TEXT, AccountCode TEXT, HistoryNumber TEXT, PaymentKanaName TEXT, PaymentName TEXT, KanaNameF TEXT, KanaNameS TEXT, NameF TEXT, NameS TEXT, AddressKind TEXT, AddressName1 TEXT, AddressName2 TEXT, AddressName3 TEXT, AddressName4 TEXT, AddressNumberH TEXT, AddressNumberL TEXT, EmailServer TEXT, EmailUser TEXT, Fax1 TEXT, Fax2 TEXT, Fax3 TEXT, Tel1 TEXT, Tel2 TEXT, Tel3 TEXT, StatusKind TEXT, FixPaymentMethodKind TEXT, UnFixPaymentMethodKind TEXT, RowID TEXT);
CREATE TABLE CreditForm (ShopCode TEXT, AccountCode TEXT, InvoiceID TEXT, FormStatusKind TEXT, RowID TEXT);
CREATE TABLE DMMailSetting (ShopCode TEXT, SettingNumber INTEGER, DMEmailKind TEXT, SendDate TEXT, SendTime TEXT, Subject TEXT, Body TEXT, Remark TEXT, ActiveKind TEXT, CreateEmployeeCode TEXT, SendInterval TEXT, Overview TEXT, CompleteReportKind TEXT, LastSendDatetime TEXT, InsertDatetime TEXT, RowID TEXT);
CREATE TABLE CrossFavorite (ShopCode TEXT, FavoriteNumber INTEGER, FavoriteName TEXT, FavoriteRemark TEXT, TermRangeKind TEXT, WeekRangeKind TEXT, RowItemList TEXT, ColumnItemList TEXT, YMWDKind TEXT, PastShowKind1 TEXT, PastShowKind2 TEXT, TotalPercentShowKind TEXT, PastPercentShowKind TEXT, AddressNumberList TEXT, MenuList TEXT, FieldList TEXT, TermKind1 TEXT, TermYear1 TEXT, TermMonth1 TEXT, TermDay1 TEXT, TermKind2 TEXT, TermYear2 TEXT, TermMonth2 TEXT, TermDay2 TEXT, WeekYear1 TEXT, WeekNumber1 TEXT, WeekStartDate1 TEXT, WeekYear2 TEXT, WeekNumber2 TEXT, WeekStartDate2 TEXT, RegisterDateTime TEXT, RowID TEXT);
