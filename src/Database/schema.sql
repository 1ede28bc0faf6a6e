-- Schema of the Core tables (schema CORE, plus an empty METADATA schema), taken from the generated GetSchemaTable methods.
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
    SESSIONID varchar(24)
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
    PREFERENCESKEY integer NOT NULL PRIMARY KEY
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
CREATE SEQUENCE CORE.ZEQ_HANSENEVENT;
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
CREATE SEQUENCE CORE.ZEQ_EVENTHANDLER;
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
