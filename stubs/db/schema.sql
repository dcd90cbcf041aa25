-- Zastępuje: bazę SQL Server Subiekta GT. Tylko tabele, kolumny i widok, których używa program
-- (nazwy jak w Subiekcie GT), generator identyfikatorów spIdentyfikator i funkcje zgodności z T-SQL.
-- Typy jak w SQL Server: int -> integer, bit -> boolean, money -> numeric(19,4), datetime -> timestamp.
-- Tabele fakturyseryjne_* zakłada sam program (frmZamowieniaKlienta).

-- Słowniki
CREATE TABLE sl_Magazyn (
    mag_Id integer PRIMARY KEY,
    mag_Symbol varchar(20) NOT NULL,
    mag_Nazwa varchar(50) NOT NULL,
    mag_Status integer NOT NULL DEFAULT 1
);

CREATE TABLE sl_Kategoria (
    kat_Id integer PRIMARY KEY,
    kat_Nazwa varchar(50) NOT NULL,
    kat_Typ integer NOT NULL DEFAULT 2,
    kat_Podtytul varchar(100)
);

CREATE TABLE sl_FormaPlatnosci (
    fp_Id integer PRIMARY KEY,
    fp_Nazwa varchar(50) NOT NULL,
    fp_Typ integer NOT NULL,               -- 0 gotówka, 1 karta, 2 kredyt (przelew z terminem)
    fp_Termin integer NOT NULL DEFAULT 0   -- dni
);

CREATE TABLE sl_Panstwo (
    pa_Id integer PRIMARY KEY,
    pa_Nazwa varchar(50) NOT NULL,
    pa_KodPanstwaUE varchar(2),
    pa_KodPanstwaISO varchar(2),
    pa_CzlonekUE boolean NOT NULL DEFAULT false
);

CREATE TABLE sl_StawkaVAT (
    vat_Id integer PRIMARY KEY,
    vat_Nazwa varchar(30) NOT NULL,
    vat_Symbol varchar(10) NOT NULL,
    vat_Stawka numeric(5,2) NOT NULL,
    vat_StawkaZagraniczna boolean NOT NULL DEFAULT false,
    vat_StawkaZagranicznaPdst boolean NOT NULL DEFAULT false,
    vat_IdPanstwo integer
);

CREATE TABLE sl_GrupaTw (grt_Id integer PRIMARY KEY, grt_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_CechaTw (ctw_Id integer PRIMARY KEY, ctw_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_GrupaKh (grk_Id integer PRIMARY KEY, grk_Nazwa varchar(50) NOT NULL);
CREATE TABLE sl_CechaKh (ckh_Id integer PRIMARY KEY, ckh_Nazwa varchar(50) NOT NULL);

CREATE TABLE pd_Uzytkownik (
    uz_Id integer PRIMARY KEY,
    uz_Identyfikator varchar(20) NOT NULL,
    uz_Imie varchar(20),
    uz_Nazwisko varchar(50),
    uz_Status integer NOT NULL DEFAULT 1
);

-- Adresy: adr_TypAdresu 1 kontrahent (adr_IdObiektu = kh_Id), 8 podmiot (adr_IdObiektu = 1);
-- wiersze ustawień programu mają adr_Symbol FAKTURY_SERYJNE, FAKTURY_SERYJNE2, FAKTURY_SERYJNE3.
CREATE TABLE adr__Ewid (
    adr_Id integer PRIMARY KEY,
    adr_IdObiektu integer NOT NULL,
    adr_TypAdresu integer NOT NULL,
    adr_Symbol varchar(20),
    adr_Nazwa varchar(50),
    adr_NazwaPelna varchar(255),
    adr_Telefon varchar(50),
    adr_Faks varchar(50),
    adr_Ulica varchar(60),
    adr_NrDomu varchar(10),
    adr_NrLokalu varchar(10),
    adr_Adres varchar(255),
    adr_Kod varchar(10),
    adr_Miejscowosc varchar(40),
    adr_IdPanstwo integer,
    adr_NIP varchar(20),
    adr_Poczta varchar(60),
    adr_Gmina varchar(40),
    adr_Powiat varchar(40),
    adr_Skrytka varchar(10)
);

-- Adresy zapamiętane na dokumentach
CREATE TABLE adr_Historia (
    adrh_Id integer PRIMARY KEY,
    adrh_IdAdresu integer,
    adrh_Nazwa varchar(50),
    adrh_NazwaPelna varchar(255),
    adrh_Adres varchar(255),
    adrh_Kod varchar(10),
    adrh_Miejscowosc varchar(40),
    adrh_IdPanstwo integer,
    adrh_NIP varchar(20)
);

CREATE TABLE kh__Kontrahent (
    kh_Id integer PRIMARY KEY,
    kh_Symbol varchar(20) NOT NULL,
    kh_Osoba boolean NOT NULL DEFAULT false,
    kh_IdGrupa integer,
    kh_EMail varchar(255),
    kh_Zablokowany boolean NOT NULL DEFAULT false,
    kh_PodVATZarejestrowanyWUE boolean NOT NULL DEFAULT false,
    kh_PlatOdroczone boolean NOT NULL DEFAULT false,   -- kredyt kupiecki
    kh_IdFormaP integer,                               -- forma płatności kredytu (sl_FormaPlatnosci)
    kh_Pole1 varchar(50), kh_Pole2 varchar(50), kh_Pole3 varchar(50), kh_Pole4 varchar(50),
    kh_Pole5 varchar(50), kh_Pole6 varchar(50), kh_Pole7 varchar(50), kh_Pole8 varchar(50)
);

CREATE TABLE kh_CechaKh (ck_Id integer PRIMARY KEY, ck_IdKhnt integer NOT NULL, ck_IdCecha integer NOT NULL);

CREATE TABLE tw__Towar (
    tw_Id integer PRIMARY KEY,
    tw_Symbol varchar(20) NOT NULL,
    tw_Nazwa varchar(50) NOT NULL,
    tw_Rodzaj integer NOT NULL DEFAULT 1,   -- 1 towar, 2 usługa
    tw_IdGrupa integer,
    tw_JednMiary varchar(10) NOT NULL DEFAULT 'szt.',
    tw_IdVatSp integer,
    tw_Usuniety boolean NOT NULL DEFAULT false,
    tw_Zablokowany boolean NOT NULL DEFAULT false
);

CREATE TABLE tw_CechaTw (cht_Id integer PRIMARY KEY, cht_IdTowar integer NOT NULL, cht_IdCecha integer NOT NULL);

CREATE TABLE tw_Stan (
    st_TowId integer NOT NULL,
    st_MagId integer NOT NULL,
    st_Stan numeric(19,4) NOT NULL DEFAULT 0,
    st_StanRez numeric(19,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (st_TowId, st_MagId)
);

CREATE TABLE tw_Cena (
    tc_Id integer PRIMARY KEY,
    tc_IdTowar integer NOT NULL,
    tc_CenaNetto1 numeric(19,4) NOT NULL DEFAULT 0,
    tc_CenaBrutto1 numeric(19,4) NOT NULL DEFAULT 0
);

-- Dokumenty: dok_Typ 2 FS (dok_Podtyp 1 FSd), 6 KFS, 11 WZ, 16 ZK, 21 PA (dok_Podtyp 2 PAi)
CREATE TABLE dok__Dokument (
    dok_Id integer PRIMARY KEY,
    dok_Typ integer NOT NULL,
    dok_Podtyp integer NOT NULL DEFAULT 0,
    dok_MagId integer,
    dok_Nr integer,
    dok_NrPelny varchar(30) NOT NULL,
    dok_NrPelnyOryg varchar(30) NOT NULL DEFAULT '',
    dok_DoDokId integer,
    dok_DoDokNrPelny varchar(30),
    dok_DataWyst timestamp NOT NULL,
    dok_PlatnikId integer,
    dok_PlatnikAdreshId integer,
    dok_OdbiorcaId integer,
    dok_OdbiorcaAdreshId integer,
    dok_AdresDostawyAdreshId integer,
    dok_Wystawil varchar(40),
    dok_Podtytul varchar(50),
    dok_WartNetto numeric(19,4) NOT NULL DEFAULT 0,
    dok_WartVat numeric(19,4) NOT NULL DEFAULT 0,
    dok_WartBrutto numeric(19,4) NOT NULL DEFAULT 0,
    dok_KwDoZaplaty numeric(19,4) NOT NULL DEFAULT 0,
    dok_KwGotowka numeric(19,4) NOT NULL DEFAULT 0,
    dok_KwKarta numeric(19,4) NOT NULL DEFAULT 0,
    dok_KwKredyt numeric(19,4) NOT NULL DEFAULT 0,
    dok_KartaId integer,
    dok_KredytId integer,
    dok_PlatTermin timestamp,
    dok_Waluta varchar(3) NOT NULL DEFAULT 'PLN',
    dok_Status integer NOT NULL DEFAULT 1,
    dok_KatId integer
);

CREATE TABLE dok_Pozycja (
    ob_Id integer PRIMARY KEY,
    ob_DokHanId integer NOT NULL,
    ob_DokHanLp integer NOT NULL,
    ob_TowId integer,
    ob_Opis varchar(255),
    ob_Ilosc numeric(19,4) NOT NULL,
    ob_Jm varchar(10),
    ob_CenaNetto numeric(19,4) NOT NULL DEFAULT 0,
    ob_CenaBrutto numeric(19,4) NOT NULL DEFAULT 0,
    ob_Rabat numeric(19,4) NOT NULL DEFAULT 0,
    ob_WartNetto numeric(19,4) NOT NULL DEFAULT 0,
    ob_WartVat numeric(19,4) NOT NULL DEFAULT 0,
    ob_WartBrutto numeric(19,4) NOT NULL DEFAULT 0,
    ob_VatId integer,
    ob_VatProc numeric(5,2),
    ob_MagId integer
);

-- Należności (nzf_Typ 39) kontrahentów (nzf_TypObiektu 1); nzf_Wartosc = pozostało do zapłaty
CREATE TABLE nz__Finanse (
    nzf_Id integer PRIMARY KEY,
    nzf_Typ integer NOT NULL,
    nzf_TypObiektu integer NOT NULL,
    nzf_IdObiektu integer NOT NULL,
    nzf_IdDokumentAuto integer,
    nzf_NumerPelny varchar(30),
    nzf_Data timestamp NOT NULL,
    nzf_TerminPlatnosci timestamp,
    nzf_WartoscPierwotna numeric(19,4) NOT NULL DEFAULT 0,
    nzf_Wartosc numeric(19,4) NOT NULL DEFAULT 0,
    nzf_Waluta varchar(3) NOT NULL DEFAULT 'PLN'
);

CREATE VIEW vwFinanseRozSplaty AS
SELECT nzf_Id, nzf_Typ, nzf_TypObiektu, nzf_IdObiektu, nzf_IdDokumentAuto, nzf_NumerPelny, nzf_Data,
       nzf_TerminPlatnosci, nzf_WartoscPierwotna, nzf_Waluta,
       nzf_Wartosc AS Wartosc,
       CURRENT_DATE - CAST(nzf_TerminPlatnosci AS date) AS DniSpoznienia
FROM nz__Finanse;

-- Wzorce wydruku: wzw_Typ 101 FS, 104 PAi, 107 KFS; domyślne wzorce komputerów
CREATE TABLE wy_Wzorzec (
    wzw_Id integer PRIMARY KEY,
    wzw_Nazwa varchar(100) NOT NULL,
    wzw_Typ integer NOT NULL,
    wzw_TypPliku integer NOT NULL DEFAULT 0,
    wzw_Zablokowany boolean NOT NULL DEFAULT false
);

CREATE TABLE wy_WzDomyslny (
    wzd_Id integer PRIMARY KEY,
    wzd_WzorzecId integer NOT NULL,
    wzd_NazwaKomputera varchar(128) NOT NULL,
    wzd_Typ integer NOT NULL
);

-- Generator identyfikatorów Subiekta: spIdentyfikator @nazwa, @liczba, @wynik OUTPUT
-- (pierwszy z @liczba kolejnych wolnych identyfikatorów tabeli @nazwa).
CREATE TABLE ins_ident (
    ido_Nazwa varchar(50) PRIMARY KEY,
    ido_Wartosc integer NOT NULL
);

CREATE FUNCTION spIdentyfikator(nazwa varchar, liczba integer, OUT wynik integer) LANGUAGE plpgsql AS $$
DECLARE
    kolumna text;
    ostatni integer := 0;
BEGIN
    UPDATE ins_ident SET ido_Wartosc = ido_Wartosc + liczba WHERE lower(ido_Nazwa) = lower(nazwa)
        RETURNING ido_Wartosc - liczba + 1 INTO wynik;
    IF NOT FOUND THEN
        -- pierwszy raz: za największym identyfikatorem tabeli (jej pierwsza kolumna)
        SELECT column_name INTO kolumna FROM information_schema.columns
            WHERE table_schema = current_schema() AND table_name = lower(nazwa) ORDER BY ordinal_position LIMIT 1;
        IF kolumna IS NOT NULL THEN
            EXECUTE format('SELECT COALESCE(MAX(%I), 0) FROM %I', kolumna, lower(nazwa)) INTO ostatni;
        END IF;
        INSERT INTO ins_ident (ido_Nazwa, ido_Wartosc) VALUES (nazwa, ostatni + liczba);
        wynik := ostatni + 1;
    END IF;
END $$;

-- Zgodność z T-SQL
-- + łączy teksty (NULL daje NULL, jak przy CONCAT_NULL_YIELDS_NULL)
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- bit porównywany z 0 i 1
CREATE FUNCTION tsql_bit_rowny(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION tsql_bit_rowny(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION tsql_bit_rozny(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION tsql_bit_rozny(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bit_rowny, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql_bit_rowny, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR <> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = tsql_bit_rozny, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR <> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = tsql_bit_rozny, COMMUTATOR = <>, NEGATOR = =);

-- CHARINDEX(szukany, tekst): pozycja od 1, 0 gdy brak
CREATE FUNCTION charindex(szukany text, tekst text) RETURNS integer LANGUAGE sql IMMUTABLE STRICT
    AS 'SELECT strpos(tekst, szukany)';

-- STUFF(tekst, start, długość, wstaw): NULL gdy start poza tekstem lub długość ujemna
CREATE FUNCTION stuff(tekst text, start integer, dlugosc integer, wstaw text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN start < 1 OR start > length(tekst) OR dlugosc < 0 THEN NULL
                ELSE overlay(tekst placing COALESCE(wstaw, '') from start for dlugosc) END
$$;

-- PATINDEX(wzorzec, tekst): wzorzec LIKE T-SQL (%, _, [klasy]); pozycja od 1, 0 gdy brak
CREATE FUNCTION patindex(wzorzec text, tekst text) RETURNS integer LANGUAGE plpgsql IMMUTABLE STRICT AS $$
DECLARE
    poczatek text := '^';
    koniec text := '$';
BEGIN
    IF left(wzorzec, 1) = '%' THEN
        wzorzec := substr(wzorzec, 2);
        poczatek := '';
    END IF;
    IF right(wzorzec, 1) = '%' THEN
        wzorzec := left(wzorzec, -1);
        koniec := '';
    END IF;
    wzorzec := regexp_replace(wzorzec, '([.\\+*?(){}|$])', '\\\1', 'g');
    RETURN regexp_instr(tekst, poczatek || replace(replace(wzorzec, '%', '.*'), '_', '.') || koniec);
END $$;

-- INFORMATION_SCHEMA.TABLES z porównaniem nazw bez rozróżniania wielkości liter, schemat dbo
CREATE COLLATION tsql_ci (provider = icu, locale = 'pl-PL-u-ks-level2', deterministic = false);

CREATE VIEW information_schema_tables AS
SELECT CAST('dbo' AS varchar) COLLATE tsql_ci AS TABLE_SCHEMA,
       CAST(table_name AS varchar) COLLATE tsql_ci AS TABLE_NAME,
       CAST(table_type AS varchar) AS TABLE_TYPE
FROM information_schema.tables
WHERE table_schema = current_schema();
