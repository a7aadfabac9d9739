-- The program's database schema: the tables that its readable SQL uses. T-SQL that SQL Server
-- takes; the SQL Server stand-in (stubs/SqlServer) runs it at start.

-- The system settings: GetCachedList reads entry i from the row whose ConfigID is i. Entry 5 is
-- the session key prefix (Web.config's sessionPath), entry 9 the site's title, entry 10 the value
-- that a signed-in session carries.
CREATE TABLE SNS_Config (
    ConfigID int NOT NULL PRIMARY KEY,
    ConfigValue nvarchar(4000) NULL
);
GO
INSERT INTO SNS_Config (ConfigID, ConfigValue) VALUES
(0, ''), (1, '就绪'), (2, ''), (3, ''), (4, ''), (5, 'PrilaRo'),
(6, ''), (7, ''), (8, ''), (9, '考试培训管理'), (10, 'online'), (11, ''),
(12, ''), (13, ''), (14, ''), (15, ''), (16, ''), (17, ''),
(18, ''), (19, ''), (20, ''), (21, ''), (22, ''), (23, ''),
(24, ''), (25, ''), (26, ''), (27, ''), (28, ''), (29, ''),
(30, ''), (31, ''), (32, ''), (33, ''), (34, ''), (35, ''),
(36, ''), (37, ''), (38, ''), (39, ''), (40, ''), (41, ''),
(42, ''), (43, ''), (44, ''), (45, ''), (46, ''), (47, ''),
(48, ''), (49, ''), (50, ''), (51, ''), (52, ''), (53, ''),
(54, ''), (55, ''), (56, ''), (57, ''), (58, ''), (59, ''),
(60, ''), (61, ''), (62, ''), (63, ''), (64, ''), (65, ''),
(66, ''), (67, ''), (68, ''), (69, ''), (70, ''), (71, ''),
(72, ''), (73, ''), (74, ''), (75, ''), (76, ''), (77, ''),
(78, ''), (79, ''), (80, ''), (81, ''), (82, ''), (83, ''),
(84, ''), (85, ''), (86, ''), (87, ''), (88, ''), (89, ''),
(90, ''), (91, ''), (92, ''), (93, ''), (94, ''), (95, ''),
(96, ''), (97, ''), (98, ''), (99, ''), (100, ''), (101, '');
GO

-- The users: the sign-in page checks UserCode and UserPass; Rights holds the user's right codes,
-- comma separated.
CREATE TABLE SNS_User (
    UserID int IDENTITY(1,1) PRIMARY KEY,
    UserCode nvarchar(50) NOT NULL UNIQUE,
    UserName nvarchar(50) NULL,
    UserPass nvarchar(50) NOT NULL,
    UnitCode nvarchar(50) NULL,
    GroupID int NULL,
    PositionID int NULL,
    Rights nvarchar(4000) NULL
);
GO
CREATE TABLE SNS_Unit (
    UnitCode nvarchar(50) NOT NULL PRIMARY KEY,
    UnitName nvarchar(100) NULL
);
GO
CREATE TABLE Log_UserVisitPage (
    VisitID int IDENTITY(1,1) PRIMARY KEY,
    UserID nvarchar(50) NULL,
    ModuleID int NULL,
    PageName nvarchar(200) NULL,
    VisitTime datetime NULL,
    VisitIP nvarchar(50) NULL
);
GO
CREATE TABLE SND_Knowledge (
    KnowledgeID int IDENTITY(1,1) PRIMARY KEY,
    KnowledgeName nvarchar(100) NULL,
    ParentID int NULL,
    SortNum int NULL
);
GO
CREATE TABLE SNP_TypedBank (
    TypedBankID int IDENTITY(1,1) PRIMARY KEY,
    Content nvarchar(4000) NULL
);
GO
CREATE TABLE SND_State (
    StateID int NOT NULL PRIMARY KEY,
    StateName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_CourseClass (
    CourseClassID int NOT NULL PRIMARY KEY,
    CourseClassName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_TeachType (
    TeachTypeID int NOT NULL PRIMARY KEY,
    TeachTypeName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_Difficulty (
    DifficultyID int NOT NULL PRIMARY KEY,
    DifficultyName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_QuestionType (
    QuestionTypeID int NOT NULL PRIMARY KEY,
    QuestionTypeName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_Subject (
    SubjectID int NOT NULL PRIMARY KEY,
    SubjectName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_ExamState (
    ExamStateID int NOT NULL PRIMARY KEY,
    ExamStateName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SND_PaperTemplate (
    PaperTemplateID int NOT NULL PRIMARY KEY,
    PaperTemplateName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SNS_Module (
    ModuleID int NOT NULL PRIMARY KEY,
    ModuleName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SNP_LearnTask (
    LearnTaskID int NOT NULL PRIMARY KEY,
    LearnTaskName nvarchar(100) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SNE_FileBox (
    FileBoxID int IDENTITY(1,1) PRIMARY KEY,
    FileBoxName nvarchar(100) NULL,
    FileBoxCode nvarchar(50) NULL,
    ParentFileBoxID nvarchar(50) NULL,
    SortNum int NULL
);
GO
-- The operators' log (Log/UserOperator) and the database version (system/Sysupdate).
CREATE TABLE Log_UserOperator (
    UserOperatorID int IDENTITY(1,1) PRIMARY KEY,
    UserCode nvarchar(50) NULL,
    ModuleID nvarchar(50) NULL,
    OperatorTime datetime NULL,
    OperatorContent nvarchar(4000) NULL,
    StateID int NULL
);
GO
CREATE TABLE SNS_DBVersion (
    VerID decimal(9,1) NOT NULL
);
GO
-- The credit types that the credit log is searched by (Log/UserCreditGet).
CREATE TABLE Log_UserCreditGetType (
    CreditTypeID nvarchar(50) NOT NULL PRIMARY KEY
);
GO
-- system pages
-- The units (system/Unit through DataAccess2.UnitRepository): the upper unit's code, contact, sort
-- number and state besides code and name.
ALTER TABLE SNS_Unit ADD SNS_UnitCode nvarchar(50) NULL;
ALTER TABLE SNS_Unit ADD LinkMan nvarchar(50) NULL;
ALTER TABLE SNS_Unit ADD Addr nvarchar(200) NULL;
ALTER TABLE SNS_Unit ADD Tel nvarchar(50) NULL;
ALTER TABLE SNS_Unit ADD SortNum int NULL;
ALTER TABLE SNS_Unit ADD StateID int NULL;
GO
-- The users and the modules of a rights group (system/Group through UserDataAccess.SqlExecutor).
CREATE TABLE SNRel_UserInGroup (
    GroupID int NOT NULL,
    UserID int NOT NULL
);
GO
CREATE TABLE SNRel_ModuleGroup (
    GroupID int NOT NULL,
    ModuleID int NOT NULL
);
GO
-- Dictionary pages
-- The teach types (DataAccess2.RecordDataAccess): a type's upper type and the time it was changed,
-- and the users who edit a type and those who see it, one row a user.
ALTER TABLE SND_TeachType ADD SND_TeachTypeID nvarchar(50) NULL;
GO
ALTER TABLE SND_TeachType ADD EditTime datetime NULL;
GO
CREATE TABLE SNRel_TeachTypeEditUser (
    TeachTypeID int NOT NULL,
    UserID int NOT NULL
);
GO
CREATE TABLE SNRel_TeachTypeViewUser (
    TeachTypeID int NOT NULL,
    UserID int NOT NULL
);
GO
-- ExamAdmin and PersonCenter pages
-- The exam papers (ExamAdmin/PaperList: UserDataAccess.SqlGateway on DataAccess.PaperStore), their score
-- levels (ExamMarking.PaperQuery) and the question bank counted by question type (SqlGateway).
CREATE TABLE SNE_PaperList (
    PaperListID int IDENTITY(1,1) PRIMARY KEY,
    UserID int NULL,
    DifficultyID int NULL,
    StateID int NULL,
    LearnTaskID int NULL,
    SubjectNames nvarchar(4000) NULL,
    PaperName nvarchar(200) NULL,
    GetBankMethod nvarchar(50) NULL,
    GetOrder nvarchar(50) NULL,
    Subjects nvarchar(4000) NULL,
    Knowledges nvarchar(4000) NULL,
    CustomQuestions nvarchar(4000) NULL,
    PaperScore nvarchar(50) NULL,
    QuestionTypes nvarchar(1000) NULL,
    QuestionNum nvarchar(1000) NULL,
    TypeScores nvarchar(1000) NULL,
    TypeMemos nvarchar(4000) NULL,
    EnableCustomScores nvarchar(1000) NULL,
    TimeLength nvarchar(50) NULL,
    PeriodStart datetime NULL,
    PeriodEnd datetime NULL,
    CheckUserID int NULL,
    IsChecked nvarchar(50) NULL,
    LateRegAdd nvarchar(50) NULL,
    DisplayMode nvarchar(50) NULL,
    GenerateNow nvarchar(50) NULL,
    SortRule nvarchar(50) NULL,
    ExamUsers nvarchar(4000) NULL,
    MaxExamCount nvarchar(50) NULL,
    SelectShare nvarchar(50) NULL,
    InTime datetime NULL,
    ExamInform nvarchar(4000) NULL,
    WrongScores nvarchar(1000) NULL,
    EmptyScores nvarchar(1000) NULL,
    ComputerMarks nvarchar(1000) NULL,
    ScoreRules nvarchar(1000) NULL,
    EnableIPRules nvarchar(50) NULL,
    ForbidIP nvarchar(4000) NULL,
    PaperMemoPre nvarchar(4000) NULL,
    SortNum int NULL
);
GO
CREATE TABLE SNE_ScoreLevel (
    ScoreLevelID int IDENTITY(1,1) PRIMARY KEY,
    PaperListID int NULL,
    ScoreLevelName nvarchar(100) NULL,
    ScoreLevelStart decimal(9,1) NULL,
    ScoreLevelEnd decimal(9,1) NULL
);
GO
CREATE TABLE SNE_QuestionBank (
    QuestionBankID int IDENTITY(1,1) PRIMARY KEY,
    QuestionTypeID int NULL
);
GO
-- The marks a marker gives on an exam user's answers (ExamAdmin/MarkPaper: ExamMarking.AnswerValidator).
CREATE TABLE SNE_ExamUserAnswer (
    ExamUserID int NOT NULL PRIMARY KEY,
    MarkTypes nvarchar(1000) NULL,
    Marks nvarchar(4000) NULL
);
GO
-- The teaching material and its content nodes (PersonCenter/TeachView: ExamMarking.RecordGateway).
CREATE TABLE SNP_TeachList (
    TeachListID int IDENTITY(1,1) PRIMARY KEY,
    TeachName nvarchar(200) NULL,
    Content nvarchar(4000) NULL
);
GO
CREATE TABLE SNP_TeachContent (
    TeachContentID int IDENTITY(1,1) PRIMARY KEY,
    TeachName nvarchar(200) NULL,
    Content nvarchar(4000) NULL
);
GO
-- Study pages
-- The typed papers (Study/TypedPaper, ExamMarking.RecordRepository): the typed bank a paper takes its
-- text from, its period, how often it may be taken, its cost and credit, its users (comma separated
-- user ids), sort number and state flags.
CREATE TABLE SNP_TypedPaper (
    TypedPaperID int IDENTITY(1,1) PRIMARY KEY,
    TypedBankID int NULL,
    PeriodStart datetime NULL,
    PeriodEnd datetime NULL,
    AllowExamCount int NULL,
    CostNetMoney int NULL,
    CreditGet decimal(9,2) NULL,
    TypedPaperUser nvarchar(4000) NULL,
    SortNum int NULL,
    StateID int NOT NULL DEFAULT 0
);
GO
-- The users of a remote teaching (Study/RemoteTeaching's users step: UserDataAccess.ReportStore2), one
-- row a user.
CREATE TABLE SNP_RemoteTeachUser (
    RemoteTeachingID int NOT NULL,
    UserID int NOT NULL
);
GO
