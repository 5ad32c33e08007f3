-- Database principale di TellaRix: impostazioni, stili, unità di misura e tabelle degli
-- ingredienti. La build lo trasforma in Data/TellaRix.db accanto al programma.
-- Settings: il testo sta in String, gli interi in Int, i reali in Float.
CREATE TABLE [Settings] (N INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, String TEXT, Int INTEGER, Float REAL);
INSERT INTO [Settings] (Name, String, Int, Float) VALUES
('VERSION', 'TellaRix', NULL, 2.0),
('VERSION_DATABASE', NULL, 1, NULL),
('FILE_VERSION_WARNING_TITLE', 'Versione del file', NULL, NULL),
('FILE_VERSION_WARNING', 'Il file è stato scritto da una versione più recente del programma.%NEWLINE%Versione del programma: %VERS% (database %DATABASE%)%NEWLINE%Versione del file: %VERS_FILE% (database %DATABASE_FILE%)%NEWLINE%Aprirlo comunque?', NULL, NULL),
('WARNING_TITLE_CLOSING', 'Chiusura', NULL, NULL),
('WARNING_TEXT_CLOSING', 'Chiudere la ricetta?%NEWLINE%Le modifiche non salvate andranno perse.', NULL, NULL),
('DEFAULT_STYLE_ROOT', 'Stili', NULL, NULL),
('DEFAULT_LAGERS_NAME', 'Lager', NULL, NULL),
('DEFAULT_ALES_NAME', 'Ale', NULL, NULL),
('DEFAULT_HYBRIDS_NAME', 'Ibride', NULL, NULL),
('DEFAULT_USER_DEFINED_NAME', 'Definiti dall''utente', NULL, NULL),
('STYLE_BODY_NAME', 'Corpo', NULL, NULL),
('STYLE_OG_NAME', 'OG', NULL, NULL),
('STYLE_FG_NAME', 'FG', NULL, NULL),
('STYLE_COL_NAME', 'Colore (EBC)', NULL, NULL),
('STYLE_ALC_NAME', 'Alcol', NULL, NULL),
('STYLE_IBU_NAME', 'IBU', NULL, NULL),
('STYLE_INFO', 'Gruppo: %STYLE%%NEWLINE%OG: %OG%%NEWLINE%FG: %FG%%NEWLINE%Alcol: %ALCOL% %%NEWLINE%IBU: %IBU%%NEWLINE%Colore (EBC): %COLOR%%NEWLINE%Corpo: %BODY%', NULL, NULL),
('WARNING_STYLE_NOT_SELECTED', 'Nessuno stile selezionato.
Scegliere uno stile dall''elenco.', NULL, NULL),
('WARNING_STYLE_NOT_SELECTED_CAPTION', 'Attenzione', NULL, NULL),
('DEFAULT_BATCH_UNIT', NULL, 1, NULL),
('DEFAULT_BOILING_UNIT', NULL, 1, NULL),
('DEFAULT_RECIPE_NAME', 'Nuova Ricetta', NULL, NULL),
('DEFAULT_BATCH_QUANTITY', NULL, NULL, 23.0),
('DEFAULT_BOILING_QUANTITY', NULL, NULL, 28.0),
('CARBONATION_NAME', 'Priming', 0, NULL),
('KRAUSENING_NAME', 'Krausening', 1, NULL),
('DEFAULT_CARBONATION_TYPE', NULL, 0, NULL),
('DEFAULT_CARBONATION_TEMPERATURE', NULL, NULL, 20.0),
('DEFAULT_CARBONATION_TEMPERATURE_UNIT', NULL, 7, NULL),
('PRIMING_QUANTITY_NAME', 'Fermentabilità dello zucchero', NULL, NULL),
('KRAUSENING_QUANTITY_NAME', 'Densità del krausen (x1000)', NULL, NULL),
('CALCULATE_GENERAL_OPTIONS', NULL, 31, NULL),
('CALCULATE_AUTOMATICALLY', NULL, 0, NULL),
('DEFAULT_OG_RESULT_NAME', 'Densità Iniziale (OG)', NULL, NULL),
('DEFAULT_FG_RESULT_NAME', 'Densità Finale (FG)', NULL, NULL),
('DEFAULT_COLOUR_RESULT_NAME', 'Colore', NULL, NULL),
('DEFAULT_IBU_RESULT_NAME', 'Amaro (IBU)', NULL, NULL),
('DEFAULT_CARBONATION_RESULT_NAME', 'Carbonazione', NULL, NULL),
('DEFAULT_ALCOL_RESULT_NAME', 'Alcol', NULL, NULL),
('PRINT_OPTIONS', NULL, 31, NULL),
('PRINT_PAGE_TOP', NULL, NULL, 50.0),
('PRINT_PAGE_BOTTOM', NULL, NULL, 50.0),
('PRINT_PAGE_LEFT', NULL, NULL, 50.0),
('PRINT_PAGE_RIGHT', NULL, NULL, 50.0);

-- Stili: 0 ID, 1 gruppo, 2 Nome, 3-12 OG, FG, alcol (%), IBU e colore (EBC) min/max, 13 corpo.
-- Un colore massimo di 1000 o più è un intervallo aperto.
CREATE TABLE [Lagers] (ID INTEGER PRIMARY KEY AUTOINCREMENT, Gruppo TEXT, Nome TEXT, OGMin REAL, OGMax REAL,
FGMin REAL, FGMax REAL, ALCMin REAL, ALCMax REAL, IBUMin REAL, IBUMax REAL, COLMin REAL, COLMax REAL, Body TEXT);
CREATE TABLE [Ales] AS SELECT * FROM [Lagers] WHERE 0;
CREATE TABLE [Hybrids] AS SELECT * FROM [Lagers] WHERE 0;
CREATE TABLE [User_def] (ID INTEGER PRIMARY KEY AUTOINCREMENT, Gruppo TEXT, Nome TEXT, OGMin REAL, OGMax REAL,
FGMin REAL, FGMax REAL, ALCMin REAL, ALCMax REAL, IBUMin REAL, IBUMax REAL, COLMin REAL, COLMax REAL, Body TEXT);
INSERT INTO [Lagers] VALUES
(1, 'Pilsner', 'German Pilsner', 1.044, 1.050, 1.008, 1.013, 4.4, 5.2, 25, 45, 4, 10, 'Leggero'),
(2, 'Pilsner', 'Bohemian Pilsener', 1.044, 1.056, 1.013, 1.017, 4.2, 5.4, 35, 45, 7, 12, 'Medio'),
(3, 'Lager Chiare', 'Munich Helles', 1.045, 1.051, 1.008, 1.012, 4.7, 5.4, 16, 22, 6, 10, 'Medio'),
(4, 'Bock', 'Doppelbock', 1.072, 1.112, 1.016, 1.024, 7.0, 10.0, 16, 26, 12, 50, 'Pieno');
INSERT INTO [Ales] VALUES
(1, 'Pale Ale', 'American Pale Ale', 1.045, 1.060, 1.010, 1.015, 4.5, 6.2, 30, 45, 10, 28, 'Medio'),
(2, 'Stout', 'Dry Stout', 1.036, 1.050, 1.007, 1.011, 4.0, 5.0, 30, 45, 50, 80, 'Medio'),
(3, 'Stout', 'Russian Imperial Stout', 1.075, 1.115, 1.018, 1.030, 8.0, 12.0, 50, 90, 60, 1000, 'Pieno'),
(4, 'Birre di Frumento', 'Weizen', 1.044, 1.052, 1.010, 1.014, 4.3, 5.6, 8, 15, 4, 16, 'Medio'),
(5, 'Belghe', 'Belgian Dubbel', 1.062, 1.075, 1.008, 1.018, 6.0, 7.6, 15, 25, 20, 34, 'Medio');
INSERT INTO [Hybrids] VALUES
(1, 'Ibride Chiare', 'Koelsch', 1.044, 1.050, 1.007, 1.011, 4.4, 5.2, 20, 30, 7, 10, 'Leggero'),
(2, 'Ibride Ambrate', 'Altbier', 1.044, 1.052, 1.008, 1.014, 4.3, 5.5, 25, 50, 22, 34, 'Medio'),
(3, 'Ibride Ambrate', 'California Common', 1.048, 1.054, 1.011, 1.014, 4.5, 5.5, 30, 45, 20, 28, 'Medio');

-- Unità di misura: valore nell'unità di base del tipo = valore * Factor + Offset.
-- Tipo 1 volumi (litri), 2 masse (grammi), 3 temperature (gradi Celsius), 4 tempi (minuti).
CREATE TABLE [Measures] (ID INTEGER PRIMARY KEY, Type INTEGER, Name TEXT, Factor REAL, Offset REAL);
INSERT INTO [Measures] VALUES
(1, 1, 'l', 1.0, 0.0),
(2, 1, 'gal', 3.785411784, 0.0),
(3, 2, 'g', 1.0, 0.0),
(4, 2, 'kg', 1000.0, 0.0),
(5, 2, 'oz', 28.349523125, 0.0),
(6, 2, 'lb', 453.59237, 0.0),
(7, 3, '°C', 1.0, 0.0),
(8, 3, '°F', 0.5555555556, -17.7777777778),
(9, 4, 'min', 1.0, 0.0),
(10, 4, 'h', 60.0, 0.0);

-- Carbonazione per stile: 0 ID, 1 nome, 2-3 volumi di CO2 min/max.
CREATE TABLE [Carbonation] (ID INTEGER PRIMARY KEY, Name TEXT, VolMin REAL, VolMax REAL);
INSERT INTO [Carbonation] VALUES
(1, 'Ale inglesi', 1.5, 2.0),
(2, 'Porter e Stout', 1.7, 2.3),
(3, 'Ale belghe', 1.9, 2.4),
(4, 'Lager europee', 2.2, 2.7),
(5, 'Lager americane', 2.5, 2.8),
(6, 'Birre di frumento', 3.3, 4.5);

-- Ingredienti. Malti: colore in EBC, estratto in % (resa in laboratorio, peso tal quale).
CREATE TABLE [Malts] (ID INTEGER PRIMARY KEY, Name TEXT, Color REAL, Extract REAL);
INSERT INTO [Malts] VALUES
(1, 'Pilsner', 3.5, 81),
(2, 'Pale Ale', 6, 80),
(3, 'Monaco', 15, 80),
(4, 'Vienna', 8, 80),
(5, 'Frumento', 4, 83),
(6, 'Crystal 150', 150, 74),
(7, 'Carapils', 4, 72),
(8, 'Biscuit', 50, 76),
(9, 'Cioccolato', 900, 70),
(10, 'Orzo tostato', 1100, 68),
(11, 'Black', 1300, 68);

-- Zuccheri: estratto in % (il saccarosio vale 100).
CREATE TABLE [Sugars] (ID INTEGER PRIMARY KEY, Name TEXT, Extract REAL);
INSERT INTO [Sugars] VALUES
(1, 'Saccarosio', 100),
(2, 'Destrosio', 91),
(3, 'Miele', 76),
(4, 'Zucchero candito', 78),
(5, 'Zucchero di canna', 97),
(6, 'Sciroppo d''acero', 65);

-- Luppoli: alfa acidi tipici in %.
CREATE TABLE [Hops] (ID INTEGER PRIMARY KEY, Name TEXT, AA REAL);
INSERT INTO [Hops] VALUES
(1, 'Saaz', 3.5),
(2, 'Hallertauer Mittelfrueh', 4.0),
(3, 'Tettnanger', 4.5),
(4, 'East Kent Goldings', 5.0),
(5, 'Fuggle', 4.5),
(6, 'Cascade', 5.5),
(7, 'Centennial', 10.0),
(8, 'Magnum', 13.0),
(9, 'Northern Brewer', 8.5),
(10, 'Perle', 7.0);

-- Lieviti: Type 0 alta fermentazione (ale), 1 bassa fermentazione (lager); attenuazione in %.
CREATE TABLE [Yeasts] (ID INTEGER PRIMARY KEY, Name TEXT, Type INTEGER, Attenuation REAL);
INSERT INTO [Yeasts] VALUES
(1, 'Safale US-05', 0, 78),
(2, 'Safale S-04', 0, 75),
(3, 'Nottingham', 0, 77),
(4, 'Safbrew WB-06', 0, 86),
(5, 'Saflager W-34/70', 1, 82),
(6, 'Saflager S-23', 1, 80),
(7, 'Wyeast 1056 American Ale', 0, 75),
(8, 'Wyeast 2124 Bohemian Lager', 1, 75);

-- Altre aggiunte: spezie, chiarificanti, frutta.
CREATE TABLE [Addings] (ID INTEGER PRIMARY KEY, Name TEXT);
INSERT INTO [Addings] VALUES
(1, 'Muschio irlandese'),
(2, 'Whirlfloc'),
(3, 'Gelatina'),
(4, 'Coriandolo'),
(5, 'Scorza d''arancia amara'),
(6, 'Zenzero'),
(7, 'Lamponi'),
(8, 'Ciliegie');

-- Calcoli: testi delle righe dei risultati; %VALUE% è il valore, %MIN% e %MAX% l'intervallo dello stile.
INSERT INTO [Settings] (Name, String, Int, Float) VALUES
('CALC_CALCULATED_TEXT', 'Calcolata: %VALUE%', NULL, NULL),
('CALC_MEASURED_TEXT', 'Misurata: %VALUE%', NULL, NULL),
('CALC_STYLE_RANGE_TEXT', 'Stile: %MIN% - %MAX%', NULL, NULL),
('CALC_STYLE_OPEN_RANGE_TEXT', 'Stile: >%MIN%', NULL, NULL),
('CALC_COLOUR_TEXT', 'Calcolato (Morey): %VALUE% EBC', NULL, NULL),
('CALC_IBU_FORMULA_TEXT', 'Formula: Tinseth', NULL, NULL),
('CALC_IBU_TEXT', 'Calcolato: %VALUE% IBU', NULL, NULL),
('CALC_CARBONATION_TYPE_TEXT', 'Metodo: %VALUE%', NULL, NULL),
('CALC_CARBONATION_VOLUMES_TEXT', 'CO2: %VALUE% vol (residua %RESIDUAL%)', NULL, NULL),
('CALC_PRIMING_TEXT', 'Zucchero: %VALUE% g', NULL, NULL),
('CALC_KRAUSEN_TEXT', 'Krausen: %VALUE% l', NULL, NULL),
('CALC_ALCOL_TEXT', 'Alcol: %VALUE% % vol', NULL, NULL),
('CALC_CALORIES_TEXT', 'Calorie: %VALUE% kcal/100 ml', NULL, NULL),
('DEFAULT_FERMENTATION_TEMPERATURE', NULL, NULL, 20.0),
('DEFAULT_GRAVITY_UNIT', NULL, 11, NULL);

-- Unità di densità (tipo 5): la densità specifica (SG) è la base; i gradi Plato non sono lineari
-- nella densità (°P = 259 - 259/SG) e li converte il programma, per cui non hanno Factor e Offset.
INSERT INTO [Measures] VALUES
(11, 5, 'SG', 1.0, 0.0),
(12, 5, '°Plato', NULL, NULL);
