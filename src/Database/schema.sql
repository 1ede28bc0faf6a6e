-- Schema of the Core tables (schema CORE), taken from the generated GetSchemaTable methods, and the METADATA that describes them.
-- Loaded by scripts/setup.sh before every test run; it drops and recreates both schemas, so each load starts clean.

DROP SCHEMA IF EXISTS CORE CASCADE;
CREATE SCHEMA CORE;

DROP SCHEMA IF EXISTS METADATA CASCADE;
CREATE SCHEMA METADATA;

-- Access users (Welririx.Core.AccessControl.AccessUser)
CREATE SEQUENCE CORE.ZEQ_SYSUSER;
CREATE TABLE CORE.SYSUSER (
    USERKEY integer NOT NULL PRIMARY KEY,
    USRNAME varchar(30),
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    MODBY varchar(30),
    MODDTTM timestamp
);

-- src/Libraries/Core/Objects/CoreObjects/SystemUserLogBase.cs
CREATE SEQUENCE CORE.ZEQ_SYSUSERLOG;
CREATE TABLE CORE.SYSUSERLOG (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    VALIDSESSION varchar(1) DEFAULT 'Y',
    MODBY varchar(30),
    MODDTTM timestamp,
    SESSIONID varchar(300),
    USERLOGKEY integer NOT NULL PRIMARY KEY,
    USRNAME varchar(20),
    WINDOWSNAME varchar(50)
);

-- src/objects/CoreObjects/SessionDataBase.cs
CREATE SEQUENCE CORE.ZEQ_SESSIONDATA;
CREATE TABLE CORE.SESSIONDATA (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    APPLETID varchar(80),
    DATAKEY varchar(50),
    MODBY varchar(30),
    MODDTTM timestamp,
    VALUE text,
    SESSIONDATAKEY integer NOT NULL PRIMARY KEY,
    SESSIONID varchar(24),
    UNIQUE (SESSIONID, APPLETID, DATAKEY)
);

-- src/Welririx/Core/PreferencesBase.cs
CREATE SEQUENCE CORE.ZEQ_PREFERENCES;
CREATE TABLE CORE.PREFERENCES (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    DATA text,
    MODBY varchar(30),
    MODDTTM timestamp,
    OBJKEY varchar(30),
    OBJTYPE varchar(30),
    PREFERENCESKEY integer NOT NULL PRIMARY KEY,
    UNIQUE (OBJKEY, OBJTYPE)
);

-- src/CoreObjects/Welririx.Core/SystemInformationBase.cs (string key, no sequence)
CREATE TABLE CORE.SystemInformation (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    DESCRIPT varchar(300),
    EFFDATE timestamp,
    EXPDATE timestamp,
    SYSTEMKEY varchar(50) NOT NULL PRIMARY KEY,
    MODBY varchar(30),
    MODDTTM timestamp,
    VALUE varchar(1000)
);

-- src/Welririx/Core/Main/WelririxEvent/WelririxEventBase.cs
CREATE SEQUENCE CORE.ZEQ_HANSENEVENT START 2;
CREATE TABLE CORE.HANSENEVENT (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    BUSOBJNAME varchar(60),
    DEFAULTCOMMENT text,
    DEFAULTCOMMENT_SEARCH varchar(2000),
    DEFAULTDLLNAME varchar(75),
    METHODPREFIX varchar(20),
    NAMESPACE varchar(300),
    EVENTKEY integer NOT NULL PRIMARY KEY,
    MODBY varchar(30),
    MODDTTM timestamp,
    METHODSIGNATURE varchar(1000),
    NAME varchar(300),
    PAGENAME varchar(300),
    PRODFAMILYNAME varchar(60)
);

-- src/Core.Generated/Code/EventHandlerBase.cs
CREATE SEQUENCE CORE.ZEQ_EVENTHANDLER START 2;
CREATE TABLE CORE.EVENTHANDLER (
    ACTIVE varchar(1) DEFAULT 'N',
    NAMESPACE varchar(300),
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    HTMLCOMMENTS text,
    HTMLCOMMENTS_SEARCH varchar(2000),
    DLLNAME varchar(150),
    DLLVERSION varchar(20),
    EVENTKEY integer DEFAULT 1,
    EXECORDER integer,
    EXTDLLS varchar(1000),
    CLASSNAME varchar(128),
    HANDLERDISPNAME varchar(40),
    HANDLERKEY integer NOT NULL PRIMARY KEY,
    MODBY varchar(30),
    MODDTTM timestamp,
    METHODNAME varchar(40),
    SOURCECODE text,
    CONSTRAINT FK_EVENTHANDLER_EVENT FOREIGN KEY (EVENTKEY) REFERENCES CORE.HANSENEVENT (EVENTKEY)
);

-- Key 1 of both is reserved for the FormulaRunner (src/Welririx/Core/EventHandler.cs), which is no real event;
-- a handler saved with no event takes EVENTKEY 1.
INSERT INTO CORE.HANSENEVENT (EVENTKEY, PRODFAMILYNAME) VALUES (1, 'Core');
INSERT INTO CORE.EVENTHANDLER (HANDLERKEY, EVENTKEY) VALUES (1, 1);

-- src/ServerComponents/Event_Handling/Custom/EventHandlerDisplayBase.cs
CREATE SEQUENCE CORE.ZEQ_EHDISPLAY;
CREATE TABLE CORE.EHDISPLAY (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    EHDISPLAYKEY integer NOT NULL PRIMARY KEY,
    EXCEPTIONS varchar(256),
    MODBY varchar(30),
    MODDTTM timestamp,
    METHODNAME varchar(128),
    SHOW varchar(1) DEFAULT 'N',
    TYPE varchar(128)
);

-- src/MDGeneration/Generated/LanguageTranslationBase.cs
CREATE SEQUENCE CORE.ZEQ_LANGTRANS;
CREATE TABLE CORE.LANGTRANS (
    ADDBY varchar(30),
    ADDDTTM timestamp DEFAULT now(),
    ENGTXT varchar(900),
    TYPE varchar(100),
    LANGUAGE integer,
    MODBY varchar(30),
    MODDTTM timestamp,
    TRANSTXT text,
    LANGTRANSKEY integer NOT NULL PRIMARY KEY
);

-- METADATA: the product families, tables, columns and constraints, read by RebuildFormulas (family dependency order)
-- and BulkUpdateService (the tables whose columns reference a given table). A link's COLUMNKEY is the referencing
-- (foreign key) column and REFCOLUMNKEY the referenced column (null for a primary key). Welririx-owned keys stay below
-- 1000000; agency product families, tables and constraints use keys from 1000000 up.
CREATE TABLE METADATA.PRODUCTFAMILY (
    PRODFAMILYKEY integer NOT NULL PRIMARY KEY,
    NAME varchar(60),
    OWNER varchar(60)
);

CREATE TABLE METADATA.DBTABLE (
    TABLEKEY integer NOT NULL PRIMARY KEY,
    PRODFAMILYKEY integer REFERENCES METADATA.PRODUCTFAMILY (PRODFAMILYKEY),
    NAME varchar(60),
    COMMONID varchar(60)
);

CREATE TABLE METADATA.DBCOLUMN (
    COLUMNKEY integer NOT NULL PRIMARY KEY,
    TABLEKEY integer REFERENCES METADATA.DBTABLE (TABLEKEY),
    NAME varchar(60),
    COMMONID varchar(60)
);

CREATE TABLE METADATA.DBCONSTRAINT (
    CONSTRAINTKEY integer NOT NULL PRIMARY KEY,
    TABLEKEY integer REFERENCES METADATA.DBTABLE (TABLEKEY),
    NAME varchar(128),
    TYPE char(1)
);

CREATE TABLE METADATA.DBCOLUMNCONSTRAINTLINK (
    LINKKEY integer NOT NULL PRIMARY KEY,
    CONSTRAINTKEY integer REFERENCES METADATA.DBCONSTRAINT (CONSTRAINTKEY),
    COLUMNKEY integer REFERENCES METADATA.DBCOLUMN (COLUMNKEY),
    REFCOLUMNKEY integer REFERENCES METADATA.DBCOLUMN (COLUMNKEY)
);

-- The Core product family, owned by Welririx.
INSERT INTO METADATA.PRODUCTFAMILY (PRODFAMILYKEY, NAME, OWNER) VALUES (1, 'Core', 'Welririx');

-- The Core tables above; COMMONID is the oTable.CommonID of each table's GetSchemaTable.
INSERT INTO METADATA.DBTABLE (TABLEKEY, PRODFAMILYKEY, NAME, COMMONID) VALUES
    (1, 1, 'SYSUSER', 'User'),
    (2, 1, 'SYSUSERLOG', 'SystemUserLog'),
    (3, 1, 'SESSIONDATA', 'SessionData'),
    (4, 1, 'PREFERENCES', 'Preferences'),
    (5, 1, 'SystemInformation', 'SystemInformation'),
    (6, 1, 'HANSENEVENT', 'WelririxEvent'),
    (7, 1, 'EVENTHANDLER', 'EventHandler'),
    (8, 1, 'EHDISPLAY', 'EventHandlerDisplay'),
    (9, 1, 'LANGTRANS', 'LanguageTranslation');

-- Their columns (COLUMNKEY = TABLEKEY * 100 + position in the CREATE TABLE); COMMONID is the SchemaColumn.CommonID.
INSERT INTO METADATA.DBCOLUMN (COLUMNKEY, TABLEKEY, NAME, COMMONID) VALUES
    -- SYSUSER (AccessUser describes USERKEY and USRNAME; the audit columns take the usual common IDs)
    (101, 1, 'USERKEY', 'UserKey'),
    (102, 1, 'USRNAME', 'UserName'),
    (103, 1, 'ADDBY', 'AddedBy'),
    (104, 1, 'ADDDTTM', 'AddedDateTime'),
    (105, 1, 'MODBY', 'LastModifiedBy'),
    (106, 1, 'MODDTTM', 'LastModifiedDateTime'),
    -- SYSUSERLOG
    (201, 2, 'ADDBY', 'AddedBy'),
    (202, 2, 'ADDDTTM', 'AddedDateTime'),
    (203, 2, 'VALIDSESSION', 'IsValidSession'),
    (204, 2, 'MODBY', 'LastModifiedBy'),
    (205, 2, 'MODDTTM', 'LastModifiedDateTime'),
    (206, 2, 'SESSIONID', 'SessionID'),
    (207, 2, 'USERLOGKEY', 'UserLogKey'),
    (208, 2, 'USRNAME', 'UserName'),
    (209, 2, 'WINDOWSNAME', 'WindowsName'),
    -- SESSIONDATA
    (301, 3, 'ADDBY', 'AddedBy'),
    (302, 3, 'ADDDTTM', 'AddedDateTime'),
    (303, 3, 'APPLETID', 'AppletId'),
    (304, 3, 'DATAKEY', 'DataKey'),
    (305, 3, 'MODBY', 'LastModifiedBy'),
    (306, 3, 'MODDTTM', 'LastModifiedDateTime'),
    (307, 3, 'VALUE', 'SerializedData'),
    (308, 3, 'SESSIONDATAKEY', 'SessionDataKey'),
    (309, 3, 'SESSIONID', 'SessionId'),
    -- PREFERENCES
    (401, 4, 'ADDBY', 'AddedBy'),
    (402, 4, 'ADDDTTM', 'AddedDateTime'),
    (403, 4, 'DATA', 'Data'),
    (404, 4, 'MODBY', 'LastModifiedBy'),
    (405, 4, 'MODDTTM', 'LastModifiedDateTime'),
    (406, 4, 'OBJKEY', 'ObjectKey'),
    (407, 4, 'OBJTYPE', 'ObjectType'),
    (408, 4, 'PREFERENCESKEY', 'PreferencesKey'),
    -- SystemInformation
    (501, 5, 'ADDBY', 'AddedBy'),
    (502, 5, 'ADDDTTM', 'AddedDateTime'),
    (503, 5, 'DESCRIPT', 'Description'),
    (504, 5, 'EFFDATE', 'EffectiveDate'),
    (505, 5, 'EXPDATE', 'ExpireDate'),
    (506, 5, 'SYSTEMKEY', 'Key'),
    (507, 5, 'MODBY', 'LastModifiedBy'),
    (508, 5, 'MODDTTM', 'LastModifiedDateTime'),
    (509, 5, 'VALUE', 'Value'),
    -- HANSENEVENT
    (601, 6, 'ADDBY', 'AddedBy'),
    (602, 6, 'ADDDTTM', 'AddedDateTime'),
    (603, 6, 'BUSOBJNAME', 'BusinessObjectName'),
    (604, 6, 'DEFAULTCOMMENT', 'DefaultComment'),
    (605, 6, 'DEFAULTCOMMENT_SEARCH', ''),
    (606, 6, 'DEFAULTDLLNAME', 'DefaultDllName'),
    (607, 6, 'METHODPREFIX', 'DefaultMethodPrefix'),
    (608, 6, 'NAMESPACE', 'DefaultNamespace'),
    (609, 6, 'EVENTKEY', 'EventKey'),
    (610, 6, 'MODBY', 'LastModifiedBy'),
    (611, 6, 'MODDTTM', 'LastModifiedDateTime'),
    (612, 6, 'METHODSIGNATURE', 'MethodSignature'),
    (613, 6, 'NAME', 'Name'),
    (614, 6, 'PAGENAME', 'PageName'),
    (615, 6, 'PRODFAMILYNAME', 'ProductFamilyName'),
    -- EVENTHANDLER
    (701, 7, 'ACTIVE', 'Active'),
    (702, 7, 'NAMESPACE', 'ActualNamespace'),
    (703, 7, 'ADDBY', 'AddedBy'),
    (704, 7, 'ADDDTTM', 'AddedDateTime'),
    (705, 7, 'HTMLCOMMENTS', 'Comments'),
    (706, 7, 'HTMLCOMMENTS_SEARCH', ''),
    (707, 7, 'DLLNAME', 'DllName'),
    (708, 7, 'DLLVERSION', 'DllVersion'),
    (709, 7, 'EVENTKEY', 'Event'),
    (710, 7, 'EXECORDER', 'ExecOrder'),
    (711, 7, 'EXTDLLS', 'ExtraDLLsToInclude'),
    (712, 7, 'CLASSNAME', 'HandlerClassName'),
    (713, 7, 'HANDLERDISPNAME', 'HandlerDisplayName'),
    (714, 7, 'HANDLERKEY', 'HandlerKey'),
    (715, 7, 'MODBY', 'LastModifiedBy'),
    (716, 7, 'MODDTTM', 'LastModifiedDateTime'),
    (717, 7, 'METHODNAME', 'MethodName'),
    (718, 7, 'SOURCECODE', 'SourceCode'),
    -- EHDISPLAY
    (801, 8, 'ADDBY', 'AddedBy'),
    (802, 8, 'ADDDTTM', 'AddedDateTime'),
    (803, 8, 'EHDISPLAYKEY', 'EventHandlerDisplayKey'),
    (804, 8, 'EXCEPTIONS', 'ExceptionSpecifier'),
    (805, 8, 'MODBY', 'LastModifiedBy'),
    (806, 8, 'MODDTTM', 'LastModifiedDateTime'),
    (807, 8, 'METHODNAME', 'MethodName'),
    (808, 8, 'SHOW', 'Show'),
    (809, 8, 'TYPE', 'Type'),
    -- LANGTRANS
    (901, 9, 'ADDBY', 'AddedBy'),
    (902, 9, 'ADDDTTM', 'AddedDateTime'),
    (903, 9, 'ENGTXT', 'EnglishText'),
    (904, 9, 'TYPE', 'FullQualType'),
    (905, 9, 'LANGUAGE', 'Language'),
    (906, 9, 'MODBY', 'LastModifiedBy'),
    (907, 9, 'MODDTTM', 'LastModifiedDateTime'),
    (908, 9, 'TRANSTXT', 'TranslatedText'),
    (909, 9, 'LANGTRANSKEY', 'TranslationKey');

-- The constraints: each table's primary key (named as PostgreSQL names it), and EVENTHANDLER's foreign key to HANSENEVENT.
INSERT INTO METADATA.DBCONSTRAINT (CONSTRAINTKEY, TABLEKEY, NAME, TYPE) VALUES
    (1, 1, 'SYSUSER_PKEY', 'P'),
    (2, 2, 'SYSUSERLOG_PKEY', 'P'),
    (3, 3, 'SESSIONDATA_PKEY', 'P'),
    (4, 4, 'PREFERENCES_PKEY', 'P'),
    (5, 5, 'SYSTEMINFORMATION_PKEY', 'P'),
    (6, 6, 'HANSENEVENT_PKEY', 'P'),
    (7, 7, 'EVENTHANDLER_PKEY', 'P'),
    (8, 8, 'EHDISPLAY_PKEY', 'P'),
    (9, 9, 'LANGTRANS_PKEY', 'P'),
    (10, 7, 'FK_EVENTHANDLER_EVENT', 'F');

-- Their columns: a primary key links its key column (no referenced column); the foreign key links
-- EVENTHANDLER.EVENTKEY (referencing) to HANSENEVENT.EVENTKEY (referenced).
INSERT INTO METADATA.DBCOLUMNCONSTRAINTLINK (LINKKEY, CONSTRAINTKEY, COLUMNKEY, REFCOLUMNKEY) VALUES
    (1, 1, 101, NULL),
    (2, 2, 207, NULL),
    (3, 3, 308, NULL),
    (4, 4, 408, NULL),
    (5, 5, 506, NULL),
    (6, 6, 609, NULL),
    (7, 7, 714, NULL),
    (8, 8, 803, NULL),
    (9, 9, 909, NULL),
    (10, 10, 709, 609);

-- sp_databases: the server's databases, as SQL Server's procedure of that name lists them
-- (DataServices.ExecSQL runs a bare routine name as a call).
CREATE OR REPLACE FUNCTION sp_databases() RETURNS TABLE (DATABASE_NAME name)
    LANGUAGE sql AS 'SELECT datname FROM pg_database WHERE NOT datistemplate ORDER BY datname';
