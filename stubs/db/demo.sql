-- Dane demonstracyjne bazy zastępczej Subiekta GT: mała firma "Demo Handel", z którą da się wykonać
-- każdą pracę programu. Daty liczone od dnia założenia bazy (CURRENT_DATE): dokumenty z dziś,
-- z początku miesiąca i sprzed kilku tygodni (należności po terminie).
CREATE FUNCTION pg_temp.nr(rodzaj text, n integer) RETURNS text LANGUAGE sql
    AS $$ SELECT rodzaj || ' ' || n || '/' || to_char(CURRENT_DATE, 'YYYY') $$;

-- Podmiot (NIP spoza listy licencji) i ustawienia programu.
-- FAKTURY_SERYJNE: adr_Nazwa serwer SMTP, adr_TypAdresu port, adr_Telefon użytkownik, adr_Faks hasło (Base64 UTF-8),
--   adr_Poczta nadawca, adr_Gmina druk po serii, adr_Powiat e-mail po serii, adr_Skrytka przerwa po dokumencie,
--   adr_NrDomu przerwa przed e-mailem, adr_NrLokalu pole własne z ceną, adr_Miejscowosc cena kartotekowa,
--   adr_Kod SSL, adr_Ulica wzorce "FS,KFS", adr_NIP potwierdzenie odczytu, adr_NazwaPelna "<netto>".
-- FAKTURY_SERYJNE2: adr_Poczta UDW, adr_Gmina log, adr_NrLokalu restart / kategoria FS, adr_NrDomu pytanie o typ,
--   adr_Kod magazyn domyślny, adr_Nazwa nazwa nadawcy, adr_Skrytka grupowanie po dokumentach.
-- FAKTURY_SERYJNE3: adr_NrDomu ponowny zapis ZK, adr_NrLokalu kategoria FS firm, adr_Skrytka pytanie o typ,
--   adr_Powiat kategoria FS osób, adr_Gmina transakcja VAT UE, adr_Kod dokument GB, adr_Poczta stawka VAT GB,
--   adr_Faks transakcja VAT GB, adr_Telefon forma płatności kartą dla FS z WZ.
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu,
    adr_Adres, adr_Kod, adr_Miejscowosc, adr_IdPanstwo, adr_NIP, adr_Telefon) VALUES
(1, 1, 8, NULL, 'Demo Handel', 'Demo Handel Sp. z o.o.', 'Handlowa', '1', 'ul. Handlowa 1', '00-950', 'Warszawa', 1,
    '526-000-12-46', '22 100 20 30');

INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_NazwaPelna, adr_Telefon, adr_Faks,
    adr_Poczta, adr_Gmina, adr_Powiat, adr_Skrytka, adr_NrDomu, adr_NrLokalu, adr_Miejscowosc, adr_Kod, adr_Ulica, adr_NIP) VALUES
(-1, -1, 2525, 'FAKTURY_SERYJNE', '127.0.0.1', '', 'faktury', 'SGFzbG8uMTIz', 'faktury@demo-handel.pl',
    '0', '0', '0', '0', '1', '0', '0', '2,5', '0');
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Nazwa, adr_Poczta, adr_Gmina, adr_NrLokalu,
    adr_NrDomu, adr_Kod, adr_Skrytka) VALUES
(-2, -2, -2, 'FAKTURY_SERYJNE2', 'Demo Handel - faktury', NULL, '0', '0', '0', '1', '0');
INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_NrDomu, adr_NrLokalu, adr_Skrytka, adr_Powiat,
    adr_Gmina, adr_Kod, adr_Poczta, adr_Faks, adr_Telefon) VALUES
(-3, -3, -3, 'FAKTURY_SERYJNE3', '0', '1', '0', '2', '23', '2', '7', '1', '2');

INSERT INTO pd_Uzytkownik (uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko, uz_Status) VALUES
(1, 'ADMIN', 'Jan', 'Kowalczyk', 1),
(2, 'EWA', 'Ewa', 'Wiśniewska', 1),
(3, 'PIOTR', 'Piotr', 'Zieliński', 0);

INSERT INTO sl_Magazyn (mag_Id, mag_Symbol, mag_Nazwa, mag_Status) VALUES
(1, 'MAG', 'Magazyn główny', 1),
(2, 'SKLEP', 'Sklep', 1);

INSERT INTO sl_Kategoria (kat_Id, kat_Nazwa, kat_Typ, kat_Podtytul) VALUES
(1, 'Sprzedaż', 2, 'hurtowa'),
(2, 'Sprzedaż', 2, 'detaliczna'),
(3, 'Sklep internetowy', 2, 'zamówienia detaliczne'),
(4, 'Eksport', 2, 'Unia Europejska');

INSERT INTO sl_FormaPlatnosci (fp_Id, fp_Nazwa, fp_Typ, fp_Termin) VALUES
(1, 'Gotówka', 0, 0),
(2, 'Karta płatnicza', 1, 0),
(3, 'Przelew 14 dni', 2, 14),
(4, 'Przelew 7 dni', 2, 7);

INSERT INTO sl_Panstwo (pa_Id, pa_Nazwa, pa_KodPanstwaUE, pa_KodPanstwaISO, pa_CzlonekUE) VALUES
(1, 'Polska', 'PL', 'PL', true),
(2, 'Niemcy', 'DE', 'DE', true),
(3, 'Wielka Brytania', NULL, 'GB', false),
(4, 'Czechy', 'CZ', 'CZ', true);

INSERT INTO sl_StawkaVAT (vat_Id, vat_Nazwa, vat_Symbol, vat_Stawka, vat_StawkaZagraniczna, vat_StawkaZagranicznaPdst, vat_IdPanstwo) VALUES
(1, '23%', '23', 23, false, false, NULL),
(2, '8%', '8', 8, false, false, NULL),
(3, '5%', '5', 5, false, false, NULL),
(4, 'zwolniona', 'zw', 0, false, false, NULL),
(5, '0%', '0', 0, false, false, NULL),
(6, '19% Niemcy', '19', 19, true, true, 2),
(7, 'nie podlega', 'np', 0, false, false, NULL);

-- Towary i usługi
INSERT INTO sl_GrupaTw (grt_Id, grt_Nazwa) VALUES (1, 'Artykuły biurowe'), (2, 'Usługi'), (3, 'Elektronika');
INSERT INTO sl_CechaTw (ctw_Id, ctw_Nazwa) VALUES (1, 'Promocja'), (2, 'Nowość');

INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Rodzaj, tw_IdGrupa, tw_JednMiary, tw_IdVatSp, tw_Usuniety, tw_Zablokowany) VALUES
(1, 'PAPIER-A4', 'Papier A4 80g, ryza', 1, 1, 'szt.', 1, false, false),
(2, 'DLUGOPIS', 'Długopis niebieski', 1, 1, 'szt.', 1, false, false),
(3, 'TONER-HP', 'Toner HP 85A', 1, 3, 'szt.', 1, false, false),
(4, 'SERWIS', 'Serwis komputerowy (godzina)', 2, 2, 'godz.', 1, false, false),
(5, 'SEGREGATOR', 'Segregator A4 75 mm', 1, 1, 'szt.', 1, false, false),
(6, 'KALKULATOR', 'Kalkulator biurowy', 1, 3, 'szt.', 1, false, false),
(7, 'FAKS', 'Faks termiczny (wycofany)', 1, 3, 'szt.', 1, false, true);

INSERT INTO tw_CechaTw (cht_Id, cht_IdTowar, cht_IdCecha) VALUES (1, 1, 1), (2, 3, 2), (3, 6, 1), (4, 4, 2);

INSERT INTO tw_Cena (tc_Id, tc_IdTowar, tc_CenaNetto1, tc_CenaBrutto1) VALUES
(1, 1, 18.00, 22.14), (2, 2, 2.50, 3.08), (3, 3, 189.00, 232.47), (4, 4, 120.00, 147.60),
(5, 5, 9.90, 12.18), (6, 6, 45.00, 55.35), (7, 7, 300.00, 369.00);

-- TONER-HP ma mały stan (3 - 1 zarezerwowany); usługa SERWIS nie ma stanów
INSERT INTO tw_Stan (st_TowId, st_MagId, st_Stan, st_StanRez) VALUES
(1, 1, 100, 0), (1, 2, 20, 0), (2, 1, 500, 20), (2, 2, 50, 0), (3, 1, 3, 1),
(5, 1, 50, 0), (5, 2, 10, 0), (6, 1, 10, 0), (6, 2, 5, 0), (7, 1, 2, 0);

-- Kontrahenci: firmy i osoby, z NIP i bez, z e-mailem i bez, PL / DE (UE) / GB / bez państwa
INSERT INTO sl_GrupaKh (grk_Id, grk_Nazwa) VALUES (1, 'Hurt'), (2, 'Detal'), (3, 'Zagranica');
INSERT INTO sl_CechaKh (ckh_Id, ckh_Nazwa) VALUES (1, 'VIP'), (2, 'Newsletter'), (3, 'Windykacja');

INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_Osoba, kh_IdGrupa, kh_EMail, kh_Zablokowany, kh_PodVATZarejestrowanyWUE,
    kh_PlatOdroczone, kh_IdFormaP, kh_Pole1) VALUES
(1, 'ALFA', false, 1, 'biuro@alfa.example.pl', false, false, true, 3, '16,50'),
(2, 'BETA', false, 1, 'faktury@beta.example.pl', false, false, false, NULL, NULL),
(3, 'KOWALSKI', true, 2, 'jan.kowalski@example.pl', false, false, false, NULL, NULL),
(4, 'NOWAK', true, 2, '', false, false, false, NULL, NULL),
(5, 'GAMMA', false, 3, 'einkauf@gamma.example.de', false, true, true, 4, NULL),
(6, 'BRIT', false, 3, 'orders@brit.example.co.uk', false, false, false, NULL, NULL),
(7, 'DELTA', false, 1, NULL, false, false, true, 3, NULL),
(8, 'OMEGA', false, 1, 'omega@example.pl', true, false, false, NULL, NULL);

INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_Adres,
    adr_Kod, adr_Miejscowosc, adr_IdPanstwo, adr_NIP) VALUES
(11, 1, 1, 'Alfa Sp. z o.o.', 'Alfa Spółka z ograniczoną odpowiedzialnością', 'Długa', '5', 'ul. Długa 5', '31-147', 'Kraków', 1, '123-456-32-18'),
(12, 2, 1, 'Beta S.A.', 'Beta Spółka Akcyjna', 'Polna', '12', 'ul. Polna 12', '60-535', 'Poznań', 1, 'PL7010002137'),
(13, 3, 1, 'Jan Kowalski', 'Jan Kowalski', 'Lipowa', '3', 'ul. Lipowa 3', '80-001', 'Gdańsk', 1, ''),
(14, 4, 1, 'Anna Nowak', 'Anna Nowak', 'Słoneczna', '8', 'ul. Słoneczna 8', '90-001', 'Łódź', 1, NULL),
(15, 5, 1, 'Gamma Bau GmbH', 'Gamma Bau GmbH', 'Hauptstraße', '10', 'Hauptstraße 10', '10115', 'Berlin', 2, 'DE123456789'),
(16, 6, 1, 'British Supplies Ltd', 'British Supplies Limited', 'King Street', '7', '7 King Street', 'EC2V 8AU', 'London', 3, 'GB123456789'),
(17, 7, 1, 'Delta s.c.', 'Delta spółka cywilna', 'Krótka', '2', 'ul. Krótka 2', '50-001', 'Wrocław', NULL, '777-000-36-99'),
(18, 8, 1, 'Omega (zablokowany)', 'Omega', 'Boczna', '1', 'ul. Boczna 1', '20-001', 'Lublin', 1, '111-111-11-11');

INSERT INTO kh_CechaKh (ck_Id, ck_IdKhnt, ck_IdCecha) VALUES (1, 1, 1), (2, 1, 2), (3, 2, 2), (4, 3, 2), (5, 7, 3), (6, 5, 1);

-- Adresy na dokumentach (101..108 kontrahenci, 115 adres dostawy Gammy)
INSERT INTO adr_Historia (adrh_Id, adrh_IdAdresu, adrh_Nazwa, adrh_NazwaPelna, adrh_Adres, adrh_Kod, adrh_Miejscowosc, adrh_IdPanstwo, adrh_NIP)
SELECT 100 + adr_IdObiektu, adr_Id, adr_Nazwa, adr_NazwaPelna, adr_Adres, adr_Kod, adr_Miejscowosc, adr_IdPanstwo, adr_NIP
FROM adr__Ewid WHERE adr_TypAdresu = 1;
INSERT INTO adr_Historia (adrh_Id, adrh_IdAdresu, adrh_Nazwa, adrh_NazwaPelna, adrh_Adres, adrh_Kod, adrh_Miejscowosc, adrh_IdPanstwo, adrh_NIP) VALUES
(115, 15, 'Gamma Bau GmbH - Lager', 'Gamma Bau GmbH', 'Industriestraße 4', '04109', 'Leipzig', 2, 'DE123456789');

-- Dokumenty. dok_NrPelnyOryg '[S]' = wysłany e-mailem.
INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_MagId, dok_Nr, dok_NrPelny, dok_NrPelnyOryg, dok_DoDokId, dok_DoDokNrPelny,
    dok_DataWyst, dok_PlatnikId, dok_PlatnikAdreshId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_AdresDostawyAdreshId, dok_Wystawil,
    dok_WartNetto, dok_WartVat, dok_WartBrutto, dok_KwDoZaplaty, dok_KwGotowka, dok_KwKredyt, dok_KredytId, dok_PlatTermin,
    dok_Status, dok_KatId) VALUES
-- FS
(1, 2, 0, 1, 1, pg_temp.nr('FS', 1), '[S]', NULL, NULL, CURRENT_DATE - 70, 1, 101, 1, 101, NULL, 'Jan Kowalczyk',
    90.00, 20.70, 110.70, 110.70, 0, 110.70, 3, CURRENT_DATE - 56, 1, 1),
(2, 2, 0, 1, 2, pg_temp.nr('FS', 2), '', NULL, NULL, CURRENT_DATE - 40, 7, 107, 7, 107, NULL, 'Jan Kowalczyk',
    189.00, 43.47, 232.47, 232.47, 0, 232.47, 3, CURRENT_DATE - 26, 1, 1),
(3, 2, 0, 1, 3, pg_temp.nr('FS', 3), '', NULL, NULL, date_trunc('month', CURRENT_DATE)::date, 1, 101, 1, 101, NULL, 'Jan Kowalczyk',
    180.00, 41.40, 221.40, 221.40, 0, 221.40, 3, date_trunc('month', CURRENT_DATE)::date + 14, 1, 1),
(4, 2, 0, 2, 4, pg_temp.nr('FS', 4), '[S]', NULL, NULL, CURRENT_DATE, 2, 102, 2, 102, NULL, 'Ewa Wiśniewska',
    90.00, 20.70, 110.70, 110.70, 0, 110.70, 4, CURRENT_DATE + 7, 1, 1),
(5, 2, 0, 1, 5, pg_temp.nr('FS', 5), '', NULL, NULL, CURRENT_DATE, 3, 103, 3, 103, NULL, 'Jan Kowalczyk',
    120.00, 27.60, 147.60, 147.60, 147.60, 0, NULL, NULL, 1, 2),
(6, 2, 0, 1, 6, pg_temp.nr('FS', 6), '', NULL, NULL, CURRENT_DATE, 5, 105, 5, 105, NULL, 'Jan Kowalczyk',
    39.60, 9.11, 48.71, 48.71, 0, 48.71, 4, CURRENT_DATE + 7, 0, 4),
-- FSd do PAi 3
(7, 2, 1, 1, 7, pg_temp.nr('FSd', 1), '', 12, pg_temp.nr('PAi', 3), date_trunc('month', CURRENT_DATE)::date, 3, 103, 3, 103, NULL, 'Jan Kowalczyk',
    45.00, 10.35, 55.35, 0, 0, 0, NULL, NULL, 1, 2),
-- KFS do FS 3
(8, 6, 0, 1, 1, pg_temp.nr('KFS', 1), '', 3, pg_temp.nr('FS', 3), CURRENT_DATE, 1, 101, 1, 101, NULL, 'Jan Kowalczyk',
    -18.00, -4.14, -22.14, -22.14, -22.14, 0, NULL, NULL, 1, 1),
-- PAi: 1 i 2 bez FSd, 3 z FSd
(10, 21, 2, 2, 1, pg_temp.nr('PAi', 1), '', NULL, NULL, CURRENT_DATE, 3, 103, 3, 103, NULL, 'Ewa Wiśniewska',
    120.00, 27.60, 147.60, 147.60, 147.60, 0, NULL, NULL, 1, 2),
(11, 21, 2, 2, 2, pg_temp.nr('PAi', 2), '', NULL, NULL, CURRENT_DATE, 4, 104, 4, 104, NULL, 'Ewa Wiśniewska',
    5.00, 1.15, 6.15, 6.15, 6.15, 0, NULL, NULL, 1, 2),
(12, 21, 2, 2, 3, pg_temp.nr('PAi', 3), '', 7, pg_temp.nr('FSd', 1), date_trunc('month', CURRENT_DATE)::date, 3, 103, 3, 103, NULL, 'Ewa Wiśniewska',
    45.00, 10.35, 55.35, 55.35, 55.35, 0, NULL, NULL, 1, 2),
-- ZK (status 6 i 7 do realizacji, 8 zrealizowane); ZK 1 płatne przelewem, ZK 6 sprzed 40 dni
(20, 16, 0, 1, 1, pg_temp.nr('ZK', 1), '', NULL, NULL, CURRENT_DATE, 1, 101, 1, 101, NULL, 'Jan Kowalczyk',
    378.00, 86.94, 464.94, 464.94, 0, 464.94, 3, CURRENT_DATE + 14, 6, 1),
(21, 16, 0, 1, 2, pg_temp.nr('ZK', 2), '', NULL, NULL, CURRENT_DATE, 3, 103, 3, 103, NULL, 'Jan Kowalczyk',
    29.70, 6.83, 36.53, 36.53, 0, 0, NULL, NULL, 6, NULL),
(22, 16, 0, 2, 3, pg_temp.nr('ZK', 3), '', NULL, NULL, CURRENT_DATE, 2, 102, 2, 102, NULL, 'Ewa Wiśniewska',
    18.00, 4.14, 22.14, 22.14, 0, 0, NULL, NULL, 7, 3),
(23, 16, 0, 1, 4, pg_temp.nr('ZK', 4), '', NULL, NULL, CURRENT_DATE, 5, 105, 5, 105, 115, 'Jan Kowalczyk',
    90.00, 20.70, 110.70, 110.70, 0, 0, NULL, NULL, 6, 4),
(24, 16, 0, 1, 5, pg_temp.nr('ZK', 5), '', NULL, NULL, CURRENT_DATE, 6, 106, 6, 106, NULL, 'Jan Kowalczyk',
    45.00, 10.35, 55.35, 55.35, 0, 0, NULL, NULL, 6, 4),
(25, 16, 0, 1, 6, pg_temp.nr('ZK', 6), '', NULL, NULL, CURRENT_DATE - 40, 7, 107, 7, 107, NULL, 'Jan Kowalczyk',
    9.90, 2.28, 12.18, 12.18, 0, 0, NULL, NULL, 7, 1),
(26, 16, 0, 1, 7, pg_temp.nr('ZK', 7), '', NULL, NULL, CURRENT_DATE, 1, 101, 1, 101, NULL, 'Jan Kowalczyk',
    18.00, 4.14, 22.14, 22.14, 0, 0, NULL, NULL, 8, 1),
-- WZ: 1 i 2 niezafakturowane, 3 zafakturowane (FS 5)
(30, 11, 0, 1, 1, pg_temp.nr('WZ', 1), '', NULL, NULL, CURRENT_DATE, 1, 101, 1, 101, NULL, 'Jan Kowalczyk',
    54.00, 12.42, 66.42, 0, 0, 0, NULL, NULL, 1, 1),
(31, 11, 0, 2, 2, pg_temp.nr('WZ', 2), '', NULL, NULL, CURRENT_DATE, 2, 102, 2, 102, NULL, 'Ewa Wiśniewska',
    45.00, 10.35, 55.35, 0, 0, 0, NULL, NULL, 1, 1),
(32, 11, 0, 1, 3, pg_temp.nr('WZ', 3), '', 5, pg_temp.nr('FS', 5), CURRENT_DATE, 3, 103, 3, 103, NULL, 'Jan Kowalczyk',
    9.90, 2.28, 12.18, 0, 0, 0, NULL, NULL, 1, 2);

INSERT INTO dok_Pozycja (ob_Id, ob_DokHanId, ob_DokHanLp, ob_TowId, ob_Opis, ob_Ilosc, ob_Jm, ob_CenaNetto, ob_CenaBrutto,
    ob_WartNetto, ob_WartVat, ob_WartBrutto, ob_VatId, ob_VatProc, ob_MagId) VALUES
(1, 1, 1, 1, 'Papier A4 80g, ryza', 5, 'szt.', 18.00, 22.14, 90.00, 20.70, 110.70, 1, 23, 1),
(2, 2, 1, 3, 'Toner HP 85A', 1, 'szt.', 189.00, 232.47, 189.00, 43.47, 232.47, 1, 23, 1),
(3, 3, 1, 1, 'Papier A4 80g, ryza', 10, 'szt.', 18.00, 22.14, 180.00, 41.40, 221.40, 1, 23, 1),
(4, 4, 1, 6, 'Kalkulator biurowy', 2, 'szt.', 45.00, 55.35, 90.00, 20.70, 110.70, 1, 23, 2),
(5, 5, 1, 4, 'Serwis komputerowy (godzina)', 1, 'godz.', 120.00, 147.60, 120.00, 27.60, 147.60, 1, 23, 1),
(6, 6, 1, 5, 'Segregator A4 75 mm', 4, 'szt.', 9.90, 12.18, 39.60, 9.11, 48.71, 1, 23, 1),
(7, 7, 1, 6, 'Kalkulator biurowy', 1, 'szt.', 45.00, 55.35, 45.00, 10.35, 55.35, 1, 23, 1),
(8, 8, 1, 1, 'Papier A4 80g, ryza', -1, 'szt.', 18.00, 22.14, -18.00, -4.14, -22.14, 1, 23, 1),
(9, 10, 1, 4, 'Serwis komputerowy (godzina)', 1, 'godz.', 120.00, 147.60, 120.00, 27.60, 147.60, 1, 23, 2),
(10, 11, 1, 2, 'Długopis niebieski', 2, 'szt.', 2.50, 3.08, 5.00, 1.15, 6.15, 1, 23, 2),
(11, 12, 1, 6, 'Kalkulator biurowy', 1, 'szt.', 45.00, 55.35, 45.00, 10.35, 55.35, 1, 23, 2),
(12, 20, 1, 3, 'Toner HP 85A', 2, 'szt.', 189.00, 232.47, 378.00, 86.94, 464.94, 1, 23, 1),
(13, 21, 1, 5, 'Segregator A4 75 mm', 3, 'szt.', 9.90, 12.18, 29.70, 6.83, 36.53, 1, 23, 1),
(14, 22, 1, 1, 'Papier A4 80g, ryza', 1, 'szt.', 18.00, 22.14, 18.00, 4.14, 22.14, 1, 23, 2),
(15, 23, 1, 1, 'Papier A4 80g, ryza', 5, 'szt.', 18.00, 22.14, 90.00, 20.70, 110.70, 1, 23, 1),
(16, 24, 1, 6, 'Kalkulator biurowy', 1, 'szt.', 45.00, 55.35, 45.00, 10.35, 55.35, 1, 23, 1),
(17, 25, 1, 5, 'Segregator A4 75 mm', 1, 'szt.', 9.90, 12.18, 9.90, 2.28, 12.18, 1, 23, 1),
(18, 26, 1, 1, 'Papier A4 80g, ryza', 1, 'szt.', 18.00, 22.14, 18.00, 4.14, 22.14, 1, 23, 1),
(19, 30, 1, 1, 'Papier A4 80g, ryza', 3, 'szt.', 18.00, 22.14, 54.00, 12.42, 66.42, 1, 23, 1),
(20, 31, 1, 6, 'Kalkulator biurowy', 1, 'szt.', 45.00, 55.35, 45.00, 10.35, 55.35, 1, 23, 2),
(21, 32, 1, 5, 'Segregator A4 75 mm', 1, 'szt.', 9.90, 12.18, 9.90, 2.28, 12.18, 1, 23, 1);

-- Należności: ALFA po terminie (FS 1) i w terminie (FS 3), DELTA po terminie (FS 2), BETA zapłacona (FS 4), GAMMA (FS 6)
INSERT INTO nz__Finanse (nzf_Id, nzf_Typ, nzf_TypObiektu, nzf_IdObiektu, nzf_IdDokumentAuto, nzf_NumerPelny, nzf_Data,
    nzf_TerminPlatnosci, nzf_WartoscPierwotna, nzf_Wartosc)
SELECT dok_Id, 39, 1, dok_PlatnikId, dok_Id, dok_NrPelny, dok_DataWyst, dok_PlatTermin, dok_KwKredyt,
       CASE WHEN dok_Id = 4 THEN 0 ELSE dok_KwKredyt END
FROM dok__Dokument WHERE dok_Typ = 2 AND dok_KwKredyt > 0;

-- Wzorce wydruku (FS 2 i KFS 5 wybrane w ustawieniach, 3 zablokowany) i domyślny wzorzec innego komputera
INSERT INTO wy_Wzorzec (wzw_Id, wzw_Nazwa, wzw_Typ, wzw_TypPliku, wzw_Zablokowany) VALUES
(1, 'Faktura VAT', 101, 0, false),
(2, 'Faktura VAT z logo firmy', 101, 0, false),
(3, 'Faktura VAT (stary wzór)', 101, 0, true),
(4, 'Korekta faktury VAT', 107, 0, false),
(5, 'Korekta faktury VAT z logo firmy', 107, 0, false),
(6, 'Paragon imienny', 104, 0, false),
(7, 'Paragon imienny z logo firmy', 104, 0, false);

INSERT INTO wy_WzDomyslny (wzd_Id, wzd_WzorzecId, wzd_NazwaKomputera, wzd_Typ) VALUES (1, 1, 'KASA-01', 101);
