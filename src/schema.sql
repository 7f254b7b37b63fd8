-- The tables that ObriTix uses, one for each row class of DAL.cs (class DB...Row, base("table", "prefix")):
-- a column for each public field, named prefix + field name, and <prefix>Id as the primary key.
-- Load it with: psql -v ON_ERROR_STOP=1 -f schema.sql

create table anamdet (
    anamdId integer primary key,
    anamdMastId integer,
    anamdKaeApoId integer,
    anamdKaeProsId integer,
    anamdKaePoso double precision
);

create table anammast (
    anammId integer primary key,
    anammHmerAnamorfosis date,
    anammPerigrafi varchar default '',
    anammApofasiDS varchar default ''
);

create table billsdet (
    billsdId integer primary key,
    billsdMastId integer,
    billsdKaeId integer,
    billsdEadId integer,
    billsdKatigoriaId integer,
    billsdProelPistId integer,
    billsdMMId integer,
    billsdPosotita integer,
    billsdTimiMM double precision,
    billsdAxia double precision,
    billsdFpaId integer,
    billsdFpaPoso double precision,
    billsdTelikiAxia double precision,
    billsdPerigrafi varchar default ''
);

create table billsmast (
    billsmId integer primary key,
    billsmHmerEkdosis date,
    billsmHmerKataxorisis date,
    billsmSynalId integer,
    billsmEidosParastId integer,
    billsmSeiraParastId integer,
    billsmAAParast integer
);

create table bkatdet (
    bkatdId integer primary key,
    bkatdMastId integer,
    bkatdSynalId integer,
    bkatdTelosId integer,
    bkatdKaeId integer,
    bkatdPoso double precision,
    bkatdTameiakoPoso double precision,
    bkatdSxolio varchar default '',
    bkatdProsfigi char(1) default '0',
    bkatdEksoflithike char(1) default '0',
    bkatdKatigoriaId integer,
    bkatdProelPistId integer
);

create table bkatmast (
    bkatmId integer primary key,
    bkatmHmerSyntaxis date,
    bkatmHmerPlir date,
    bkatmPerigrafi varchar default '',
    bkatmIsTameiakos char(1) default '0'
);

create table eaddet (
    eaddId integer primary key,
    eaddMastId integer,
    eaddKaeId integer,
    eaddKatigoriaId integer,
    eaddProelPistId integer,
    eaddPosoDap double precision,
    eaddPerigrafi varchar default ''
);

create table eadmast (
    eadmId integer primary key,
    eadmHmerAitimatos date,
    eadmStatusId integer,
    eadmHmerEgkrisis date,
    eadmPerigrafi varchar default '',
    eadmYpiresia varchar default '',
    eadmFinalized char(1) default '0'
);

create table eispdet (
    eispdId integer primary key,
    eispdMastId integer,
    eispdBKatDetailId integer,
    eispdPoso double precision,
    eispdProsauksisi double precision,
    eispdKaeId integer,
    eispdAitiologia varchar default '',
    eispdKatigoriaId integer,
    eispdTelosId integer,
    eispdSynalId integer,
    eispdBKatMastId integer,
    eispdSynolikoPoso double precision
);

create table eispmast (
    eispmId integer primary key,
    eispmBKatMastId integer,
    eispmSynalId integer,
    eispmHmerEispraksis date,
    eispmSeiraParastId integer,
    eispmTameiasId integer,
    eispmEktypothike char(1) default '0',
    eispmOnomaTameia varchar default '',
    eispmTroposPlirId integer
);

create table genvar (
    genvId integer primary key,
    genvCategory varchar default '',
    genvTitle varchar default '',
    genvValue varchar default ''
);

create table kaemast (
    kaemId integer primary key,
    kaemLogaLogiId integer,
    kaemName varchar default '',
    kaemPerigrafi varchar default '',
    kaemFlag char(1) default '0'
);

create table kratparm (
    kratpId integer primary key,
    kratpPososto double precision,
    kratpPoso double precision,
    kratpPerigrafi varchar default '',
    kratpOmada varchar default '',
    kratpKaeEispId integer,
    kratpKaeApodId integer,
    kratpApodosi char(1) default '0',
    kratpKatigoriaId integer,
    kratpLogaKratId integer
);

create table logplan (
    logpId integer primary key,
    logpEidosId integer,
    logpTyposId integer,
    logpBathmos integer,
    logpXPM integer,
    logpLogaAntiId integer,
    logpLogaApotId integer,
    logpKodikos varchar default '',
    logpPerigrafi varchar default '',
    logpKinitai char(1) default '0',
    logpKae varchar default ''
);

create table logkind (
    logkId integer primary key,
    logkKatigoria integer,
    logkPerigrafi varchar default '',
    logkFlag1 varchar default '',
    logkFlag2 varchar default '',
    logkFlag3 varchar default '',
    logkFlag4 varchar default ''
);

create table logmovedet (
    logmdId integer primary key,
    logmdMastId integer,
    logmdLogaId integer,
    logmdPosoXreosi double precision,
    logmdPosoPistosi double precision,
    logmdAitiologia varchar default '',
    logmdSyntomiAitiologia varchar default '',
    logmdEnimerosiFlag1 char(1) default '0',
    logmdEnimerosiFlag2 char(1) default '0'
);

create table logmovemast (
    logmmId integer primary key,
    logmmHmerKataxorisis date,
    logmmEidosParastId integer,
    logmmAAParast integer,
    logmmPinakasDLId integer,
    logmmHmerologioId integer,
    logmmAitiologia varchar default '',
    logmmSyntomiAitiologia varchar default '',
    logmmOnomaPinakaDL varchar default '',
    logmmEnimerosiFlag1 char(1) default '0',
    logmmEnimerosiFlag2 char(1) default '0'
);

create table logmtype (
    logmtId integer primary key,
    logmtTypos integer,
    logmtHmerologioId integer,
    logmtParastKodikos varchar default '',
    logmtParastPerigrafi varchar default '',
    logmtIsTameiako char(1) default '0',
    logmtEnimerosiFlag1 char(1) default '0',
    logmtEnimerosiFlag2 char(1) default '0',
    logmtEnimerosiFlag3 char(1) default '0'
);

create table logtype (
    logtId integer primary key,
    logtPerigrafi varchar default '',
    logtFlag1 varchar default '',
    logtFlag2 varchar default '',
    logtFlag3 varchar default '',
    logtFlag4 varchar default ''
);

create table payxep (
    payxId integer primary key,
    payxHmerPlir date,
    payxXepId integer,
    payxTroposPlirId integer,
    payxPoso double precision,
    payxPosoKratisis double precision,
    payxArithEpitagis varchar default '',
    payxSxolia varchar default ''
);

create table xepbills (
    xepbId integer primary key,
    xepbMastId integer,
    xepbParastId integer,
    xepbKatharoPoso double precision,
    xepbMiktoPoso double precision
);

create table xepkae (
    xepkId integer primary key,
    xepkMastId integer,
    xepkKaeId integer,
    xepkKatigoriaId integer,
    xepkProelPistId integer,
    xepkSynolikoPoso double precision
);

create table xepkrat (
    xepkId integer primary key,
    xepkMastId integer,
    xepkKratisiId integer,
    xepkPososto double precision,
    xepkPoso double precision,
    xepkKatharoPoso double precision
);

create table xepmast (
    xepmId integer primary key,
    xepmHmerEkdosis date,
    xepmSynalId integer,
    xepmHmerApostolisES date,
    xepmStatusId integer,
    xepmAitiologia varchar default '',
    xepmESFlag char(1) default '0',
    xepmDikaiologitika varchar default ''
);

create table promast (
    promId integer primary key,
    promKaeId integer,
    promHmerSyntaxis date,
    promArxikoPoso double precision,
    promEgkrisiPoso double precision,
    promSxedio char(1) default '0',
    promKinisi char(1) default '0'
);

create table sqlmast (
    sqlmId integer primary key,
    sqlmTitle varchar default '',
    sqlmValue varchar default ''
);

create table synalmast (
    synalmId integer primary key,
    synalmEpaggelmaId integer,
    synalmOnoma varchar default '',
    synalmEpitheto varchar default '',
    synalmPatronymo varchar default '',
    synalmOdos varchar default '',
    synalmPoli varchar default '',
    synalmTK varchar default '',
    synalmAfm varchar default '',
    synalmDoy varchar default '',
    synalmEkprosopos varchar default '',
    synalmAdt varchar default '',
    synalmLogaPelatiId integer,
    synalmLogaPromId integer,
    synalmLogaYpologId integer,
    synalmLogaDiaxeirId integer,
    synalmLogaEisprakId integer,
    synalmLogaTameiaId integer,
    synalmTil varchar default ''
);

create table usermast (
    usermId integer primary key,
    usermOnoma varchar default '',
    usermEpitheto varchar default '',
    usermUsername varchar default '',
    usermPassword varchar default '',
    usermIsAdmin char(1) default '0'
);

-- The administrator to sign in with, password admin, kept hashed as Utilities.HashPassword makes it.
insert into usermast (usermId, usermOnoma, usermEpitheto, usermUsername, usermPassword, usermIsAdmin)
values (1, 'Διαχειριστής', 'Συστήματος', 'admin', 'PBKDF2$100000$BYf570G49VYNDoRxm8y0HA==$5R7TbfwI1jgZ3aIfYHQVMj2eqzw/6YV1OLHYL+kk/eQ=', '1');
