-- Sample company "Exempelbolaget AB" for the services host: made into company/company.db after
-- 002_BELNOLIO/sql/company.sql when that file is missing. One statement per ';' at a line end.
INSERT INTO prm (name, mailing_address, zipcode, city, country, telephone, organisation_number, email, code_of_language, code_of_currency, language_code, currency_code) VALUES ('Exempelbolaget AB', 'Storgatan 1', '111 22', 'Stockholm', 'Sverige', '08-123 45 67', '556000-0000', 'info@example.com', 'SV', 'SEK', 'SV', 'SEK');
INSERT INTO prm2 (vat1, vat2, vat3, vat4, default_pricelist, next_customer_no, next_supplier_no, next_article_no) VALUES (25, 12, 6, 0, 'A', '1003', '2002', '1004');
INSERT INTO prislista (prisl, benaemn, valutakod, inklmoms) VALUES ('A', 'Grundpris', 'SEK', 0);
INSERT INTO artgrp (artgrp, benaemn) VALUES ('FAST', 'Fästelement');
INSERT INTO enhet (code, text, decimals) VALUES ('st', 'Styck', 0);
INSERT INTO saeljare (saeljare, namn, saelj, varref, attest) VALUES ('AA', 'Anna Andersson', 1, 1, 0);
INSERT INTO levsaett (code, text) VALUES ('P', 'Post');
INSERT INTO levvillk (code, text) VALUES ('FVL', 'Fritt vårt lager');
INSERT INTO betvillk (code, text, paymentcode) VALUES ('30', '30 dagar netto', '');
INSERT INTO speditor (id, text) VALUES ('DHL', 'DHL Freight');
INSERT INTO landkoder (code, text, iso) VALUES ('SE', 'Sverige', 'SE');
INSERT INTO valuta (valutakod, text) VALUES ('SEK', 'Svenska kronor');
INSERT INTO resenhet (code, name) VALUES ('10', 'Försäljning');
INSERT INTO projekt (code, name, date_of_beginning, responsible_of_project, customer_number, customer_name, closed) VALUES ('P1', 'Nybygget', '2026-12-01 00:00:00.000', 'AA', '1001', 'Bygg & Montage AB', 0);
INSERT INTO art (artnr, benaemn, kortnamn, artgrp, lagervara, enhkod, ilager, resant, inkbest, lagerpl, vikt, streckkod, seninkpris, klk_inpris, inaktiv) VALUES ('1001', 'Skruv M6x20', 'SKRUV', 'FAST', 1, 'st', 500, 10, 0, 'A-01', 0.01, '7310000010016', 0.5, 0.5, 0);
INSERT INTO art (artnr, benaemn, kortnamn, artgrp, lagervara, enhkod, ilager, resant, inkbest, lagerpl, vikt, streckkod, seninkpris, klk_inpris, inaktiv) VALUES ('1002', 'Mutter M6', 'MUTTER', 'FAST', 1, 'st', 800, 0, 200, 'A-02', 0.005, '7310000010023', 0.2, 0.2, 0);
INSERT INTO art (artnr, benaemn, kortnamn, artgrp, lagervara, enhkod, ilager, resant, inkbest, lagerpl, vikt, streckkod, seninkpris, klk_inpris, inaktiv) VALUES ('1003', 'Bricka M6', 'BRICKA', 'FAST', 1, 'st', 1000, 0, 0, 'A-03', 0.002, '7310000010030', 0.1, 0.1, 0);
INSERT INTO pris (prisl, artnr, antal, pris, grund) VALUES ('A', '1001', 0, 2.5, 1);
INSERT INTO pris (prisl, artnr, antal, pris, grund) VALUES ('A', '1002', 0, 1.2, 1);
INSERT INTO pris (prisl, artnr, antal, pris, grund) VALUES ('A', '1003', 0, 0.5, 1);
INSERT INTO kund (kundnr, namn, kortnamn, postadr, postnr, ort, land, tel, ref, saeljare, levsaett, levvillk, betvillk, prisl, valutakod, spraakkod, epost, speditor, landkod, kreditlim, inaktiv) VALUES ('1001', 'Bygg & Montage AB', 'BYGG', 'Verkstadsvägen 4', '123 45', 'Uppsala', 'Sverige', '018-10 20 30', 'Per Persson', 'AA', 'P', 'FVL', '30', 'A', 'SEK', 'SV', 'per@example.com', 'DHL', 'SE', 50000, 0);
INSERT INTO kund (kundnr, namn, kortnamn, postadr, postnr, ort, land, tel, ref, saeljare, levsaett, levvillk, betvillk, prisl, valutakod, spraakkod, epost, speditor, landkod, kreditlim, inaktiv) VALUES ('1002', 'Åkessons Järn HB', 'AKESSON', 'Järnvägsgatan 9', '541 30', 'Skövde', 'Sverige', '0500-40 50 60', 'Åsa Åkesson', 'AA', 'P', 'FVL', '30', 'A', 'SEK', 'SV', 'asa@example.com', '', 'SE', 20000, 0);
INSERT INTO kontakt (id, sign, name, customer_number, telephone, email) VALUES (1, 'PP', 'Per Persson', '1001', '018-10 20 31', 'per@example.com');
INSERT INTO avviklevadr (kundnr, levadrid, levnamn, levadr, levpostnr, levort, levlandkod, levland, levtel) VALUES ('1001', '1', 'Bygg & Montage AB, bygget', 'Byggvägen 7', '752 20', 'Uppsala', 'SE', 'Sverige', '018-55 66 77');
INSERT INTO lev (levnr, namn, kortnamn, postadr, postnr, ort, land, tel, our_reference, code_of_currency, email, inactive) VALUES ('2001', 'Skruvgrossisten AB', 'SKRUVGR', 'Industrigatan 2', '211 20', 'Malmö', 'Sverige', '040-11 22 33', 'Anna Andersson', 'SEK', 'order@skruvgrossisten.example.com', 0);
INSERT INTO ERREFLEV (levnr, sign, namn) VALUES ('2001', 'KS', 'Karl Svensson');
INSERT INTO inkpris (articlenumber, suppliernumber, quantity, price, supplierarticlenumber, base) VALUES ('1002', '2001', 0, 0.2, 'M6-MUT', 1);
-- An open order ready for picking (doktyp O, orderplock set), with two rows
INSERT INTO oof (doktyp, doknr, ej_klar, utskr, makul, datum1, datum2, orderlev, orderplock, orderfoelj, kundnr, namn, postadr, postnr, ort, land, levnamn, levadr, levpostnr, levort, levland, ref, vaarref, saeljare, currency_code, language_code, list_of_price_code, code_of_terms_of_payment, code_of_terms_of_delivery, levsaett, speditor, landkod, levlandkod, totalt, excluding_of_vat, vat_amount, set_of_vat1) VALUES ('O', 1, 0, 0, 0, '2026-12-01 00:00:00.000', '2026-12-20 00:00:00.000', 0, 1, 0, '1001', 'Bygg & Montage AB', 'Verkstadsvägen 4', '123 45', 'Uppsala', 'Sverige', 'Bygg & Montage AB', 'Verkstadsvägen 4', '123 45', 'Uppsala', 'Sverige', 'Per Persson', 'Anna Andersson', 'AA', 'SEK', 'SV', 'A', '30', 'FVL', 'P', 'DHL', 'SE', 'SE', 37.5, 30, 7.5, 25);
INSERT INTO artrad (typ, doknr, rad, artnr, antal1, antal2, antal3, pris_st_i, rabatt, belopp, benaemn, enhet, vat_code, radnr, bar_code, timestamp) VALUES ('O', 1, 1, '1001', 10, 10, 0, 2.5, 0, 25, 'Skruv M6x20', 'st', 1, 1, '7310000010016', '2026-12-01 10:00:00');
INSERT INTO artrad (typ, doknr, rad, artnr, antal1, antal2, antal3, pris_st_i, rabatt, belopp, benaemn, enhet, vat_code, radnr, bar_code, timestamp) VALUES ('O', 1, 2, '1002', 10, 10, 0, 0.5, 0, 5, 'Mutter M6', 'st', 1, 2, '7310000010023', '2026-12-01 10:00:00');
-- An open purchase order (booking) from the supplier
INSERT INTO bst (bstnr, levnr, namn, mailing_address, zipcode, city, country, our_reference, currency_code, levordnr, ej_klar, levererad, makul, utskr, bestdat, levdat, total_amount) VALUES (1, '2001', 'Skruvgrossisten AB', 'Industrigatan 2', '211 20', 'Malmö', 'Sverige', 'Anna Andersson', 'SEK', 'SG-4711', 0, 0, 0, 1, '2026-12-05 00:00:00.000', '2026-12-15 00:00:00.000', 40);
INSERT INTO bstrad (bstnr, rad, artnr, levartnr, antal1, antal2, antal3, pris_st_i, belopp, benaemn, enhet, datum2, radnr, bar_code) VALUES (1, 1, '1002', 'M6-MUT', 200, 200, 0, 0.2, 40, 'Mutter M6', 'st', '2026-12-15 00:00:00.000', 1, '7310000010023');
