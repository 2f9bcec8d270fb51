-- The local database (Myconstants.dbname) in its plainest form: the platform creates myapp.db from it the first time.
-- Brand: one row per train service; Gadget: the stations, whose itemid is the id the server knows.
CREATE TABLE Brand (itemid INTEGER PRIMARY KEY AUTOINCREMENT, brand TEXT, link TEXT, custom1 TEXT, custom2 TEXT, custom4 TEXT,
  image1 TEXT, image2 TEXT, image3 TEXT, image4 TEXT, image5 TEXT);
CREATE TABLE Gadget (itemid INTEGER PRIMARY KEY AUTOINCREMENT, gadget TEXT, description TEXT);

INSERT INTO Brand (brand, link, custom1, custom2, custom4, image1, image2, image3, image4, image5) VALUES
  ('Argo Bromo Anggrek', 'Eksekutif', 'Argo Bromo Anggrek (1)', 'Eksekutif - Rp550.000', 'Jakarta - Surabaya', '1', 'Gambir', 'Surabaya Pasarturi', '20:30', '05:30'),
  ('Argo Bromo Anggrek', 'Eksekutif', 'Argo Bromo Anggrek (2)', 'Eksekutif - Rp550.000', 'Jakarta - Surabaya', '2', 'Surabaya Pasarturi', 'Gambir', '20:00', '05:00'),
  ('Argo Parahyangan', 'Eksekutif', 'Argo Parahyangan (20)', 'Eksekutif - Rp150.000', 'Jakarta - Bandung', '20', 'Gambir', 'Bandung', '05:00', '07:50'),
  ('Argo Parahyangan', 'Eksekutif', 'Argo Parahyangan (21)', 'Eksekutif - Rp150.000', 'Jakarta - Bandung', '21', 'Bandung', 'Gambir', '16:00', '18:55'),
  ('Taksaka', 'Eksekutif', 'Taksaka (60)', 'Eksekutif - Rp400.000', 'Jakarta - Yogyakarta', '60', 'Gambir', 'Yogyakarta', '09:00', '17:10'),
  ('Progo', 'Ekonomi', 'Progo (140)', 'Ekonomi - Rp110.000', 'Jakarta - Yogyakarta', '140', 'Pasar Senen', 'Yogyakarta', '22:30', '07:30'),
  ('Kertajaya', 'Ekonomi', 'Kertajaya (150)', 'Ekonomi - Rp180.000', 'Jakarta - Surabaya', '150', 'Pasar Senen', 'Surabaya Pasarturi', '14:00', '02:40');

INSERT INTO Gadget (itemid, gadget, description) VALUES
  (1, 'Gambir', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>GMR</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Jakarta Pusat</td></tr></table>'),
  (2, 'Pasar Senen', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>PSE</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Jakarta Pusat</td></tr></table>'),
  (3, 'Bandung', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>BD</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Bandung</td></tr></table>'),
  (4, 'Cirebon', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>CN</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Cirebon</td></tr></table>'),
  (5, 'Semarang Tawang', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>SMT</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Semarang</td></tr></table>'),
  (6, 'Purwokerto', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>PWT</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Banyumas</td></tr></table>'),
  (7, 'Yogyakarta', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>YK</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Yogyakarta</td></tr></table>'),
  (8, 'Surabaya Pasarturi', '<table><tr><td class=''ttl''>Kode</td><td class=''nfo''>SBI</td></tr><tr><td class=''ttl''>Kota</td><td class=''nfo''>Surabaya</td></tr></table>');
