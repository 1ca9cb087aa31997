-- Data of the server replacement: tables and a few rows, loaded anew at each start.
CREATE TABLE uyeler (imei TEXT PRIMARY KEY, ad TEXT, sehir TEXT, ulke TEXT, tel INTEGER, jeton INTEGER);
CREATE TABLE maclar (kod INTEGER PRIMARY KEY, lig TEXT, tarih TEXT, saat TEXT, takim1 TEXT, takim2 TEXT,
    ms1 REAL, ms0 REAL, ms2 REAL, i1 REAL, i0 REAL, i2 REAL, alt REAL, ust REAL, var REAL, yok REAL,
    im11 REAL, im01 REAL, im21 REAL, im10 REAL, im00 REAL, im20 REAL, im12 REAL, im02 REAL, im22 REAL, yorum TEXT);
CREATE TABLE kuponlar (kuponadi TEXT, kod INTEGER, takim1 TEXT, takim2 TEXT, tahmin TEXT, yuzde INTEGER);
INSERT INTO maclar VALUES
(101, 'Süper Lig', '2027-01-16 19:00:00', '2027-01-16 19:00:00', 'Galatasaray', 'Fenerbahçe',
    2.10, 3.30, 3.20, 2.80, 2.05, 3.60, 1.85, 1.90, 1.70, 2.05, 3.90, 14.0, 27.0, 5.20, 4.60, 6.10, 28.0, 14.5, 5.80, 'Ev sahibi son beş maçını kazandı.'),
(102, 'Süper Lig', '2027-01-17 16:00:00', '2027-01-17 16:00:00', 'Beşiktaş', 'Trabzonspor',
    1.75, 3.60, 4.40, 2.40, 2.10, 4.90, 2.00, 1.75, 1.80, 1.95, 3.10, 16.0, 34.0, 6.00, 5.00, 8.50, 33.0, 17.0, 7.90, 'Lig verisi yetersiz.'),
(103, 'Premier League', '2027-01-17 18:30:00', '2027-01-17 18:30:00', 'Arsenal', 'Chelsea',
    1.95, 3.50, 3.70, 2.60, 2.15, 4.10, 2.10, 1.70, 1.65, 2.15, 3.50, 15.0, 29.0, 5.60, 4.80, 7.00, 30.0, 15.5, 6.70, 'Aralarında az maç var.'),
(104, 'Premier League', '2027-01-18 21:00:00', '2027-01-18 21:00:00', 'Liverpool', 'Everton',
    1.40, 4.80, 7.50, 1.85, 2.40, 7.00, 2.60, 1.45, 2.00, 1.75, 1.95, 19.0, 55.0, 4.30, 6.50, 15.0, 41.0, 26.0, 13.0, 'Ev sahibi favori.');
INSERT INTO kuponlar VALUES
('Günün Kuponu', 101, 'Galatasaray', 'Fenerbahçe', 'MS1', 54),
('Günün Kuponu', 104, 'Liverpool', 'Everton', 'MS1', 71),
('Gol Kuponu', 103, 'Arsenal', 'Chelsea', 'Üst', 58);
