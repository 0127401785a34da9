-- Schema and seed data of the program's database (QCUser.db), run once when the file is missing.
CREATE TABLE Customes (Id INTEGER PRIMARY KEY AUTOINCREMENT, CompanyName TEXT, WebSiteUrl TEXT, Emails TEXT, Tels TEXT, Address TEXT, AddTime TEXT, FromEngine TEXT);
CREATE TABLE SpideConfig (Id INTEGER PRIMARY KEY AUTOINCREMENT, SpideName TEXT, Keywords TEXT);
CREATE TABLE MailSet (Id INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, Password TEXT, SMTP TEXT, EmailAddress TEXT, IsSSL TEXT, Port TEXT);
CREATE TABLE MailTemplate (Id INTEGER PRIMARY KEY AUTOINCREMENT, TempName TEXT, TempContent TEXT);
CREATE TABLE Engine (Id INTEGER PRIMARY KEY AUTOINCREMENT, NameChs TEXT, NameEn TEXT);
CREATE TABLE Nation (Id INTEGER PRIMARY KEY AUTOINCREMENT, NameChs TEXT, NameEn TEXT, Language TEXT);
CREATE TABLE Language (Id INTEGER PRIMARY KEY AUTOINCREMENT, ChsName TEXT, LangName TEXT);
CREATE TABLE EngineNation (Id INTEGER PRIMARY KEY AUTOINCREMENT, EngineName TEXT, NationName TEXT, UrlDefault TEXT, Encoding TEXT);

INSERT INTO Engine (NameChs, NameEn) VALUES ('谷歌', 'Google');

INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('德国', 'DE', 'de');
INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('法国', 'FR', 'fr');
INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('西班牙', 'ES', 'es');
INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('意大利', 'IT', 'it');
INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('沙特', 'SA', 'ar');
INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('美国', 'US', 'en');
INSERT INTO Nation (NameChs, NameEn, Language) VALUES ('英国', 'GB', 'en');

INSERT INTO Language (ChsName, LangName) VALUES ('德语', 'de');
INSERT INTO Language (ChsName, LangName) VALUES ('法语', 'fr');
INSERT INTO Language (ChsName, LangName) VALUES ('西班牙语', 'es');
INSERT INTO Language (ChsName, LangName) VALUES ('意大利语', 'it');
INSERT INTO Language (ChsName, LangName) VALUES ('阿拉伯语', 'ar');

INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'DE', 'http://www.google.de/search?hl=de&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');
INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'FR', 'http://www.google.fr/search?hl=fr&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');
INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'ES', 'http://www.google.es/search?hl=es&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');
INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'IT', 'http://www.google.it/search?hl=it&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');
INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'SA', 'http://www.google.com.sa/search?hl=ar&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');
INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'US', 'http://www.google.com/search?hl=en&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');
INSERT INTO EngineNation (EngineName, NationName, UrlDefault, Encoding) VALUES ('Google', 'GB', 'http://www.google.co.uk/search?hl=en&q={0}&lr={1}&num={2}&start={3}&cr={4}', 'utf-8');

INSERT INTO SpideConfig (SpideName, Keywords) VALUES ('Contact', 'contact');
