-- The ISZL server's stored procedures: the project's own SQL over the entity tables, run (as one script, on
-- every start) by the platform after it has made the tables: entity NS.SHORT_NAME is table ns.short_name, a
-- column per stored attribute in lower case, a link holding the linked row's key, child lists none (they are
-- the child rows whose back link holds the owner's key). Each procedure is created or replaced.
-- DispListProcessHandler calls the dispensary list procedures (each answers the count the DispFond client
-- module shows); DeleteNotifyHandler calls the clean-up procedures right after the platform deleted the
-- object's own row (they delete the rows that belong to it).

-- Drops dispensary directions (DISP_DIRECT): their own child rows (statuses, patient contacts, selection links)
-- go with them; the rows loaded on their own (facts, information, interviews, questionnaires) stay, unlinked.
CREATE OR REPLACE PROCEDURE sp_dropdispdirects(ids uuid[])
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM iszl.disp_direct_status WHERE dispdirect = ANY(ids);
    DELETE FROM iszl.patient_contact WHERE dispdirect = ANY(ids);
    DELETE FROM iszl.disp_direct_link WHERE dispdirect = ANY(ids);
    UPDATE iszl.disp_direct_fact SET dispdirect = NULL WHERE dispdirect = ANY(ids);
    UPDATE iszl.disp_direct_info SET dispdirect = NULL WHERE dispdirect = ANY(ids);
    UPDATE iszl.disp_direct_interview SET dispdirect = NULL WHERE dispdirect = ANY(ids);
    UPDATE iszl.disp_direct_questioning SET dispdirect = NULL WHERE dispdirect = ANY(ids);
    UPDATE iszl.disp_direct_anketa1 SET dispdirect = NULL WHERE dispdirect = ANY(ids);
    UPDATE iszl.disp_direct_anketa2 SET dispdirect = NULL WHERE dispdirect = ANY(ids);
    DELETE FROM iszl.disp_direct WHERE dispdirectid = ANY(ids);
END $$;

-- The directions of the current year for the insured who have none, by the year's plans (DICT_PLAN_PM) as
-- DispDirectGenerationHandler makes them: a person alive whose actual attachment is to an MO of the plan's F003
-- code and who fits one of the plan's gender and age groups (age reached in the year; a group without
-- GENDER_AGE_GROUP takes anyone; a plan without groups is refused, as the handler refuses it), at most the plan's
-- PlanYear directions of its MO and type in the year. A direction takes the person's names, birthday, ENP and
-- sex, the attachment's MO, the actual policy record with its SMO and policy number. Answers the count made.
-- INSURED's ActualMoAttachment and ActualInsuredPolicyRecord are links the metadata adds (the seed data's
-- <Custom> row): they are compared as text, whichever type their columns were made with.
CREATE OR REPLACE PROCEDURE sp_adddispdirects(INOUT result text DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    v_year integer := extract(year FROM localtimestamp);
    v_count integer;
BEGIN
    IF EXISTS (SELECT 1 FROM iszl.dict_plan_pm p WHERE p.year = v_year
               AND NOT EXISTS (SELECT 1 FROM iszl.dict_plan_pm_group pg WHERE pg.dictplanpm = p.dictplanpmid)) THEN
        RAISE EXCEPTION 'В плане отсутствует разбивка по половозрастным группам';
    END IF;
    INSERT INTO iszl.disp_direct (dispdirectid, insured, year, v016dispt, fam, im, ot, dr, enp, sex, mo,
                                  insuredpolicyrecord, smo, npolis, spolis, snils_p, snils_d, dispstatus, creationdate)
    SELECT gen_random_uuid(), c.insuredid, v_year, c.v016dispt, c.lastname, c.firstname, c.patronymic, c.birthday,
           c.enp, c.v005sex, c.mo, c.insuredpolicyrecordid, c.smo, c.number, c.series,
           '              ', '              ', 0, localtimestamp
    FROM (
        SELECT n.*, row_number() OVER (PARTITION BY n.dictplanpmid ORDER BY n.ord) AS place
        FROM (
            -- One plan a person and type: the first that takes the person.
            SELECT DISTINCT ON (i.insuredid, p.v016dispt)
                   i.insuredid, i.lastname, i.firstname, i.patronymic, i.birthday, i.enp, i.v005sex, i._n AS ord,
                   a.mo, r.insuredpolicyrecordid, r.smo, pol.number, pol.series,
                   p.dictplanpmid, p.v016dispt, p.planyear, p.f003mo
            FROM iszl.dict_plan_pm p
            JOIN iszl.dict_plan_pm_group pg ON pg.dictplanpm = p.dictplanpmid
            LEFT JOIN iszl.gender_age_group g ON g.genderagegroupid = pg.genderagegroup
            JOIN iszl.mo m ON m.f003mo = p.f003mo
            JOIN iszl.mo_attachment a ON a.mo = m.organizationid
            JOIN iszl.insured i ON i.actualmoattachment::text = a.moattachmentid::text
            LEFT JOIN iszl.insured_policy_record r ON r.insuredpolicyrecordid::text = i.actualinsuredpolicyrecord::text
            LEFT JOIN iszl.policy pol ON pol.policyid = r.policy
            WHERE p.year = v_year
              AND i.datedeath IS NULL
              AND (g.genderagegroupid IS NULL
                   OR ((g.v005sex IS NULL OR g.v005sex = i.v005sex)
                       AND v_year - extract(year FROM i.birthday) BETWEEN g.agefrom AND g.ageto))
              AND NOT EXISTS (SELECT 1 FROM iszl.disp_direct d
                              WHERE d.insured = i.insuredid AND d.year = v_year AND d.v016dispt = p.v016dispt)
            ORDER BY i.insuredid, p.v016dispt, p._n
        ) n
    ) c
    WHERE c.place <= coalesce(c.planyear, 0)
                     - (SELECT count(*) FROM iszl.disp_direct d JOIN iszl.mo dm ON dm.organizationid = d.mo
                        WHERE d.year = v_year AND d.v016dispt = c.v016dispt AND dm.f003mo = c.f003mo);
    GET DIAGNOSTICS v_count = ROW_COUNT;
    result := v_count::text;
END $$;

-- "Сформировать списки ПМ": all the directions of the current year are dropped and made anew (the client's
-- warning). Answers the count made.
CREATE OR REPLACE PROCEDURE sp_createdispdirectlist(INOUT result text DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    v_year integer := extract(year FROM localtimestamp);
    v_all uuid[] := ARRAY(SELECT dispdirectid FROM iszl.disp_direct WHERE year = v_year);
BEGIN
    CALL sp_dropdispdirects(v_all);
    CALL sp_adddispdirects(result);
END $$;

-- "Обновить списки ПМ": the open directions of the current year (no fact linked) take their person's current
-- data (names, birthday, ENP, sex, the actual attachment's MO, the actual policy record with its SMO and policy
-- number); those of a person no longer attached (no actual attachment) or dead are dropped; then the attached
-- who have none get theirs as the list's creation makes them. Answers the count added.
CREATE OR REPLACE PROCEDURE sp_updatedispdirectlist(INOUT result text DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    v_year integer := extract(year FROM localtimestamp);
    v_gone uuid[];
BEGIN
    UPDATE iszl.disp_direct d
    SET fam = i.lastname, im = i.firstname, ot = i.patronymic, dr = i.birthday, enp = i.enp, sex = i.v005sex,
        mo = a.mo, insuredpolicyrecord = r.insuredpolicyrecordid, smo = r.smo, npolis = pol.number, spolis = pol.series
    FROM iszl.insured i
    JOIN iszl.mo_attachment a ON a.moattachmentid::text = i.actualmoattachment::text
    LEFT JOIN iszl.insured_policy_record r ON r.insuredpolicyrecordid::text = i.actualinsuredpolicyrecord::text
    LEFT JOIN iszl.policy pol ON pol.policyid = r.policy
    WHERE d.insured = i.insuredid AND d.year = v_year AND d.dispdirectfactlink IS NULL AND i.datedeath IS NULL;

    v_gone := ARRAY(
        SELECT d.dispdirectid FROM iszl.disp_direct d JOIN iszl.insured i ON i.insuredid = d.insured
        WHERE d.year = v_year AND d.dispdirectfactlink IS NULL
          AND (i.datedeath IS NOT NULL
               OR NOT EXISTS (SELECT 1 FROM iszl.mo_attachment a WHERE a.moattachmentid::text = i.actualmoattachment::text)));
    CALL sp_dropdispdirects(v_gone);

    CALL sp_adddispdirects(result);
END $$;

-- "Закрыть случаи ПМ": each loaded fact not yet linked (DISP_DIRECT_FACT.DispDirect) takes the open direction of
-- its person (the insured, else the same ENP), year and type (any, when the fact gives none); each open
-- direction with a fact is closed: its DispDirectFactLink takes the fact (the latest by end date) and, when it
-- has none, its bill case. Answers the count closed.
CREATE OR REPLACE PROCEDURE sp_dispfactlink(INOUT result text DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    v_count integer;
BEGIN
    UPDATE iszl.disp_direct_fact f
    SET dispdirect = m.dispdirectid
    FROM (
        SELECT DISTINCT ON (f.dispdirectfactid) f.dispdirectfactid, d.dispdirectid
        FROM iszl.disp_direct_fact f
        JOIN iszl.disp_direct d
          ON (d.insured = f.insured OR (f.insured IS NULL AND d.enp = f.enp))
         AND d.year = f.year AND (f.v016dispt IS NULL OR d.v016dispt = f.v016dispt)
        WHERE f.dispdirect IS NULL AND d.dispdirectfactlink IS NULL
        ORDER BY f.dispdirectfactid, d._n
    ) m
    WHERE f.dispdirectfactid = m.dispdirectfactid;

    UPDATE iszl.disp_direct d
    SET dispdirectfactlink = f.dispdirectfactid, schetsluch = coalesce(d.schetsluch, f.schetsluch)
    FROM (
        SELECT DISTINCT ON (dispdirect) dispdirect, dispdirectfactid, schetsluch
        FROM iszl.disp_direct_fact
        WHERE dispdirect IS NOT NULL
        ORDER BY dispdirect, dateend DESC NULLS LAST, _n
    ) f
    WHERE d.dispdirectid = f.dispdirect AND d.dispdirectfactlink IS NULL;
    GET DIAGNOSTICS v_count = ROW_COUNT;
    result := v_count::text;
END $$;

-- A deleted DISP_DIRECT_FILE: the directions loaded from it.
CREATE OR REPLACE PROCEDURE sp_dispdirectfiledel("FileID" uuid)
LANGUAGE plpgsql AS $$
DECLARE
    loaded uuid[] := ARRAY(SELECT dispdirectid FROM iszl.disp_direct WHERE dispdirectfile = sp_dispdirectfiledel."FileID");
BEGIN
    CALL sp_dropdispdirects(loaded);
END $$;

-- A deleted DISP_DIRECT_FACT_FILE: the facts loaded from it with their services and destinations; the
-- directions they closed are open again, and no direction keeps a link to the file.
CREATE OR REPLACE PROCEDURE sp_dispdirectfactfiledel("FileID" uuid)
LANGUAGE plpgsql AS $$
DECLARE
    facts uuid[] := ARRAY(SELECT dispdirectfactid FROM iszl.disp_direct_fact
                          WHERE dispdirectfactfile = sp_dispdirectfactfiledel."FileID");
BEGIN
    UPDATE iszl.disp_direct SET dispdirectfactlink = NULL WHERE dispdirectfactlink = ANY(facts);
    UPDATE iszl.disp_direct SET dispdirectfactfile = NULL WHERE dispdirectfactfile = sp_dispdirectfactfiledel."FileID";
    DELETE FROM iszl.disp_direct_fact_usl WHERE dispdirectfact = ANY(facts);
    DELETE FROM iszl.disp_direct_fact_destination WHERE dispdirectfact = ANY(facts);
    DELETE FROM iszl.disp_direct_fact WHERE dispdirectfactid = ANY(facts);
END $$;

-- A deleted SMO_EXPERTISE_ACT: its acts (SMO_ACT), their items (SMO_ACT_ITEM) and the sanctions the items made
-- (SCHET_SLUCH_SANK, with their experts).
CREATE OR REPLACE PROCEDURE sp_dropsmoact("ActID" uuid)
LANGUAGE plpgsql AS $$
DECLARE
    acts uuid[] := ARRAY(SELECT smoactid FROM iszl.smo_act WHERE smoexpertiseact = sp_dropsmoact."ActID");
    items uuid[] := ARRAY(SELECT smoactitemid FROM iszl.smo_act_item WHERE smoact = ANY(acts));
    sanks uuid[] := ARRAY(SELECT schetsluchsankid FROM iszl.schet_sluch_sank WHERE smoactitem = ANY(items));
BEGIN
    DELETE FROM iszl.schet_sluch_sank_exp WHERE schetsluchsank = ANY(sanks);
    DELETE FROM iszl.schet_sluch_sank WHERE schetsluchsankid = ANY(sanks);
    DELETE FROM iszl.smo_act_item WHERE smoactitemid = ANY(items);
    DELETE FROM iszl.smo_act WHERE smoactid = ANY(acts);
END $$;

-- A deleted SCHET (bill): its records (SCHET_ZAP) with their completed cases, its cases (SCHET_SLUCH) with their
-- services, referrals, consultations, diagnoses, prescriptions, destinations, sanctions and oncology parts,
-- and its file; other documents (expertise acts and their items, directions, facts, observation facts) keep
-- no link to the bill or its cases.
CREATE OR REPLACE PROCEDURE sp_schetdelete("SchetID" uuid)
LANGUAGE plpgsql AS $$
DECLARE
    zaps uuid[] := ARRAY(SELECT schetzapid FROM iszl.schet_zap WHERE schet = sp_schetdelete."SchetID");
    accs uuid[] := ARRAY(SELECT schetsluchaccomplishedid FROM iszl.schet_sluch_accomplished WHERE schetzap = ANY(zaps));
    sls uuid[] := ARRAY(SELECT schetsluchid FROM iszl.schet_sluch
                        WHERE schetzap = ANY(zaps) OR schetsluchaccomplished = ANY(accs));
    onks uuid[] := ARRAY(SELECT schetsluchonkid FROM iszl.schet_sluch_onk WHERE schetsluch = ANY(sls));
    uslonks uuid[] := ARRAY(SELECT schetuslonkid FROM iszl.schet_usl_onk WHERE schetsluchonk = ANY(onks));
    lekprs uuid[] := ARRAY(SELECT schetuslonklekprid FROM iszl.schet_usl_onk_lek_pr WHERE schetuslonk = ANY(uslonks));
    sanks uuid[] := ARRAY(SELECT schetsluchsankid FROM iszl.schet_sluch_sank
                          WHERE schetsluch = ANY(sls) OR schetsluchaccomplished = ANY(accs));
BEGIN
    UPDATE iszl.smo_expertise_act SET schet = NULL WHERE schet = sp_schetdelete."SchetID";
    UPDATE iszl.smo_act_item SET schetsluch = NULL WHERE schetsluch = ANY(sls);
    UPDATE iszl.smo_act_item SET schetsluchaccomplished = NULL WHERE schetsluchaccomplished = ANY(accs);
    UPDATE iszl.disp_direct SET schetsluch = NULL WHERE schetsluch = ANY(sls);
    UPDATE iszl.disp_direct_fact SET schetsluch = NULL WHERE schetsluch = ANY(sls);
    UPDATE iszl.dn_fact SET schetsluch = NULL WHERE schetsluch = ANY(sls);

    DELETE FROM iszl.schet_usl_onk_lek_pr_date WHERE schetuslonklekpr = ANY(lekprs);
    DELETE FROM iszl.schet_usl_onk_lek_pr WHERE schetuslonklekprid = ANY(lekprs);
    DELETE FROM iszl.schet_usl_onk WHERE schetuslonkid = ANY(uslonks);
    DELETE FROM iszl.schet_sluch_onk_diag WHERE schetsluchonk = ANY(onks);
    DELETE FROM iszl.schet_sluch_onk_prot WHERE schetsluchonk = ANY(onks);
    DELETE FROM iszl.schet_sluch_onk WHERE schetsluchonkid = ANY(onks);
    DELETE FROM iszl.schet_sluch_sank_exp WHERE schetsluchsank = ANY(sanks);
    DELETE FROM iszl.schet_sluch_sank WHERE schetsluchsankid = ANY(sanks);
    DELETE FROM iszl.schet_usl WHERE schetsluch = ANY(sls);
    DELETE FROM iszl.schet_usl_napr WHERE schetsluch = ANY(sls);
    DELETE FROM iszl.schet_sluch_cons WHERE schetsluch = ANY(sls);
    DELETE FROM iszl.schet_sluch_ds WHERE schetsluch = ANY(sls);
    DELETE FROM iszl.schet_sluch_naz WHERE schetsluch = ANY(sls);
    DELETE FROM iszl.schet_sluch_dest WHERE omsschetsluch = ANY(sls);
    DELETE FROM iszl.schet_sluch WHERE schetsluchid = ANY(sls);
    DELETE FROM iszl.schet_sluch_accomplished WHERE schetsluchaccomplishedid = ANY(accs);
    DELETE FROM iszl.schet_zap WHERE schetzapid = ANY(zaps);
    DELETE FROM iszl.schet_file WHERE schet = sp_schetdelete."SchetID";
END $$;

-- ==== Imports by the package loaders: their procedures (LoaderFactory's schemes in Import Settings/fileNameSettings.xml) ====
-- ISZLLoader calls a file's procedure with FileID, Worker, x (the file), PackageName, FileName and its preread values
-- (Npgsql names them quoted, so the parameters keep these names' case); the procedure answers through its INOUT refcursor the rows CommonResultHandlers read (import_answer).
-- SchetLoader calls the bulk procedure, sp_SchetIdentify and sp_SchetSearch_PM_DN_facts with FileID, in one transaction.

-- A load's answer: a save-files scheme (MultipleXML) and its one file, the protocol FLK_<file>.XML with the number of rows
-- loaded (to the FLK folder); or, given errors (PR elements), the single-XML FLK with them, which fails the load.
CREATE OR REPLACE FUNCTION import_answer(p_file text, p_loaded integer, p_errors xml DEFAULT NULL)
RETURNS TABLE (IsSaveFilesScheme integer, SaveJobsCount integer, Scheme text, IsSingleXmlFlk boolean, Filename text,
               Content text, CodePage text, TargetDirectory text, ErrorDescrXPath text)
LANGUAGE sql AS $$
    SELECT 1, 1, 'MultipleXML', false, NULL, NULL, NULL, NULL, NULL WHERE p_errors IS NULL
    UNION ALL
    SELECT 0, 0, NULL, p_errors IS NOT NULL, 'FLK_' || p_file || '.XML',
           xmlelement(name "FLK_P", xmlelement(name "FNAME", 'FLK_' || p_file), xmlelement(name "FNAME_I", p_file),
                      xmlelement(name "N_ZAP", p_loaded), p_errors)::text,
           'utf-8', 'FLK', '//PR/COMMENT'
$$;

-- The first insured of the person: by ENP, else by surname, name and birth date.
CREATE OR REPLACE FUNCTION import_insured(p_enp text, p_fam text, p_im text, p_dr timestamp)
RETURNS uuid LANGUAGE sql STABLE AS $$
    SELECT i.insuredid FROM iszl.insured i
    WHERE i.enp = p_enp OR (i.lastname = p_fam AND i.firstname = p_im AND i.birthday = p_dr)
    ORDER BY i._n LIMIT 1
$$;

-- DISP_DIRECT_FILE: ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO, YEAR) and a ZAP per direction (ID_PAC, FAM, IM, OT, DR, ENP).
CREATE OR REPLACE PROCEDURE sp_dispdirectload("FileID" uuid, "Worker" uuid, x xml, "PackageName" text, "FileName" text,
                                              "CodeMo" text DEFAULT NULL, INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_mo uuid;
    v_loaded integer;
BEGIN
    SELECT m.organizationid INTO v_mo FROM iszl.mo m WHERE m.f003mo = "CodeMo" ORDER BY m._n LIMIT 1;
    IF v_mo IS NULL THEN
        OPEN answer FOR SELECT * FROM import_answer("FileName", 0, xmlelement(name "PR", xmlelement(name "OSHIB", 904),
            xmlelement(name "COMMENT", 'Не найдена МО с кодом ' || coalesce("CodeMo", ''))));
        RETURN;
    END IF;
    INSERT INTO iszl.disp_direct_file (_key) VALUES ("FileID");
    INSERT INTO iszl.disp_direct (dispdirectid, id_pac, fam, im, ot, dr, enp, year, filename, creationdate, dispdirectfile, mo, f003mo, insured)
    SELECT gen_random_uuid(), z.id_pac, z.fam, z.im, z.ot, z.dr, z.enp, (xpath('/ZL_LIST/ZGLV/YEAR/text()', x))[1]::text::integer,
           "FileName", localtimestamp, "FileID", v_mo, "CodeMo", import_insured(z.enp, z.fam, z.im, z.dr)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS id_pac text PATH 'ID_PAC', fam text PATH 'FAM', im text PATH 'IM',
                  ot text PATH 'OT', dr timestamp PATH 'DR', enp text PATH 'ENP') z;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    OPEN answer FOR SELECT * FROM import_answer("FileName", v_loaded);
END
$$;

-- DISP_DIRECT_FACT_FILE: ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO, YEAR, MONTH) and a ZAP per fact (FAM, IM, OT, DR, ENP,
-- DATE_1, DATE_2); a fact belongs to the person's (the insured's) latest direction of the year.
CREATE OR REPLACE PROCEDURE sp_dispdirectfactload("FileID" uuid, "Worker" uuid, x xml, "PackageName" text, "FileName" text,
                                                  INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_mo text := (xpath('/ZL_LIST/ZGLV/CODE_MO/text()', x))[1]::text;
    v_year integer := (xpath('/ZL_LIST/ZGLV/YEAR/text()', x))[1]::text::integer;
    v_loaded integer;
BEGIN
    INSERT INTO iszl.disp_direct_fact_file (fileid, name, filename, version, year, month, receiveddate, createdatetime, worker)
    VALUES ("FileID", "FileName", "FileName", (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text, v_year::text,
            (xpath('/ZL_LIST/ZGLV/MONTH/text()', x))[1]::text::integer, localtimestamp, localtimestamp, "Worker");
    INSERT INTO iszl.disp_direct_fact (dispdirectfactid, datebegin, dateend, fam, im, ot, dr, enp, code_mo, lpumain, year,
                                       creationdate, dispdirectfactfile, dispdirect, insured)
    SELECT gen_random_uuid(), z.date_1, z.date_2, z.fam, z.im, z.ot, z.dr, z.enp, v_mo, v_mo, v_year, localtimestamp, "FileID",
           d.dispdirectid, i.insured
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS fam text PATH 'FAM', im text PATH 'IM', ot text PATH 'OT', dr timestamp PATH 'DR',
                  enp text PATH 'ENP', date_1 timestamp PATH 'DATE_1', date_2 timestamp PATH 'DATE_2') z
    CROSS JOIN LATERAL (SELECT import_insured(z.enp, z.fam, z.im, z.dr) AS insured) i
    LEFT JOIN LATERAL (SELECT dd.dispdirectid FROM iszl.disp_direct dd
                       WHERE dd.year = v_year AND (dd.insured = i.insured OR dd.enp = z.enp OR (dd.fam = z.fam AND dd.im = z.im AND dd.dr = z.dr))
                       ORDER BY dd._n DESC LIMIT 1) d ON true;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    UPDATE iszl.disp_direct dd SET dispdirectfactfile = "FileID", dispdirectfactlink = f.dispdirectfactid
    FROM iszl.disp_direct_fact f WHERE f.dispdirectfactfile = "FileID" AND f.dispdirect = dd.dispdirectid;
    OPEN answer FOR SELECT * FROM import_answer("FileName", v_loaded);
END
$$;

-- APPEAL_TO_CALL_CENTER: ZL_LIST of ZGLV (VERSION, FILENAME, CODE: the sending MO's or SMO's code) and a ZAP per appeal
-- (TEXT, PHONE, EMAIL, ADR). An appeal is numbered as AppealSaveHolder numbers a saved one: <code>_<yyMMdd>_<n>, n of
-- the sequence COMMON_GEN_NUMBERS keeps for the code and year (the store's counters, public._counters).
CREATE OR REPLACE PROCEDURE sp_appealload("FileID" uuid, "Worker" uuid, x xml, "PackageName" text, "FileName" text,
                                          INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_code text := (xpath('/ZL_LIST/ZGLV/CODE/text()', x))[1]::text;
    v_created timestamp := localtimestamp;
    v_org uuid;
    v_n bigint;
    v_loaded integer := 0;
    z record;
BEGIN
    SELECT o.organizationid INTO v_org FROM (SELECT s.organizationid, s.code FROM iszl.smo s
                                             UNION ALL SELECT m.organizationid, m.code FROM iszl.mo m) o WHERE o.code = v_code LIMIT 1;
    IF v_org IS NULL THEN
        OPEN answer FOR SELECT * FROM import_answer("FileName", 0, xmlelement(name "PR", xmlelement(name "OSHIB", 904),
            xmlelement(name "COMMENT", 'Не найдена организация с кодом ' || coalesce(v_code, ''))));
        RETURN;
    END IF;
    CREATE TABLE IF NOT EXISTS public._counters (name text PRIMARY KEY, last bigint NOT NULL);
    FOR z IN SELECT * FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS text text PATH 'TEXT', phone text PATH 'PHONE',
                                    email text PATH 'EMAIL', adr text PATH 'ADR') LOOP
        INSERT INTO public._counters AS c (name, last)
        VALUES ('ISZL.APPEAL_TO_CALL_CENTER.#Number' || v_code || extract(year FROM v_created)::integer, 1)
        ON CONFLICT (name) DO UPDATE SET last = c.last + 1 RETURNING c.last INTO v_n;
        INSERT INTO iszl.appeal_to_call_center (appealtocallcenterid, number, datetimecreate, dataplan, text, phone, email, adr,
                                                organization, organizationid, status, how, deleted)
        VALUES (gen_random_uuid(), v_code || '_' || to_char(v_created, 'YYMMDD') || '_' || v_n, v_created, v_created + interval '1 day',
                z.text, z.phone, z.email, z.adr, v_org, v_org, 1, 0, false);
        v_loaded := v_loaded + 1;
    END LOOP;
    OPEN answer FOR SELECT * FROM import_answer("FileName", v_loaded);
END
$$;

-- SCHET_FILE (bulk): the bill file HM<MCOD>_<n>.XML, ZL_LIST of ZGLV (VERSION, FILENAME), SCHET (CODE, CODE_MO, YEAR, MONTH,
-- NSCHET, DSCHET, PLAT), a ZAP per person (N_ZAP, FAM, IM, OT, DR, ENP, NPOLIS) and a SLUCH per case (N_ZAP, IDCASE, DATE_1,
-- DATE_2, DS1), imported into idb.hm_zglv, hm_schet, hm_zap, hm_sluch (Import Settings/hm.xml) in the load's transaction.
CREATE OR REPLACE PROCEDURE sp_schetload("FileID" uuid)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_schet uuid := gen_random_uuid();
BEGIN
    INSERT INTO iszl.schet (schetid, version, filename, code, code_mo, year, month, nschet, dschet, plat, receiveddate, schetfile)
    SELECT v_schet, g->>'version', g->>'filename', s->>'code', s->>'code_mo', (s->>'year')::integer, (s->>'month')::integer,
           s->>'nschet', (s->>'dschet')::timestamp, s->>'plat', localtimestamp, "FileID"
    FROM (SELECT to_jsonb(t) g FROM idb.hm_zglv t) h, (SELECT to_jsonb(t) s FROM idb.hm_schet t) b;
    UPDATE iszl.schet_file f SET schet = v_schet WHERE f.fileid = "FileID";
    INSERT INTO iszl.schet_zap (schetzapid, n_zap, fam, im, ot, dr, enp, npolis, schet)
    SELECT gen_random_uuid(), (z->>'n_zap')::integer, z->>'fam', z->>'im', z->>'ot', (z->>'dr')::timestamp, z->>'enp', z->>'npolis', v_schet
    FROM (SELECT to_jsonb(t) z FROM idb.hm_zap t) a;
    INSERT INTO iszl.schet_sluch (schetsluchid, idcase, date_1, date_2, ds1, schetzap)
    SELECT gen_random_uuid(), (c->>'idcase')::bigint, (c->>'date_1')::timestamp, (c->>'date_2')::timestamp, c->>'ds1', z.schetzapid
    FROM (SELECT to_jsonb(t) c FROM idb.hm_sluch t) a JOIN iszl.schet_zap z ON z.schet = v_schet AND z.n_zap = (c->>'n_zap')::integer;
END
$$;

-- The bill's persons (SCHET_ZAP) get their insured.
CREATE OR REPLACE PROCEDURE sp_schetidentify("FileID" uuid)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE iszl.schet_zap z SET insured = import_insured(z.enp, z.fam, z.im, z.dr)
    FROM iszl.schet s WHERE z.schet = s.schetid AND s.schetfile = "FileID";
END
$$;

-- The check-up (PM) facts of the year and the dispensary-observation (DN) facts of the bill's persons get the person's case.
CREATE OR REPLACE PROCEDURE sp_schetsearch_pm_dn_facts("FileID" uuid)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE iszl.disp_direct_fact f SET schetsluch = c.schetsluchid, nschet = s.nschet
    FROM iszl.schet s JOIN iszl.schet_zap z ON z.schet = s.schetid JOIN iszl.schet_sluch c ON c.schetzap = z.schetzapid
    WHERE s.schetfile = "FileID" AND f.insured = z.insured AND f.year = s.year AND f.schetsluch IS NULL;
    UPDATE iszl.dn_fact f SET schetsluch = c.schetsluchid
    FROM iszl.schet s JOIN iszl.schet_zap z ON z.schet = s.schetid JOIN iszl.schet_sluch c ON c.schetzap = z.schetzapid
    WHERE s.schetfile = "FileID" AND f.insured = z.insured AND f.schetsluch IS NULL;
END
$$;
-- ==== end of the package loaders' imports ====

-- ==== RabbitMQ packets (the import settings' verificationRabbitPatterns; RabbitReceivePacketHolder) ====
-- Each takes the packet as x and answers isok (false: refused, answer holding <ERRORS><ERR><CODE/><COMMENT/></ERR></ERRORS>)
-- and answer (on success the answer sent back, or null for the plain OK).

-- CANCEL_HOSPITALISATION_REFERRAL: the referral of the packet's number gets a cancellation (its date, reason and source).
CREATE OR REPLACE PROCEDURE iszl.load_cancel_hospitalisation_referral(x xml, INOUT isok boolean DEFAULT NULL, INOUT answer text DEFAULT NULL)
LANGUAGE plpgsql AS $$
DECLARE
    num text := (xpath('/CANCEL_HOSPITALISATION_REFERRAL/REFERRAL_NUMBER/text()', x))[1]::text;
    referral uuid;
    cancel uuid := gen_random_uuid();
BEGIN
    SELECT hospitalizationreferralid INTO referral FROM iszl.hospitalization_referral WHERE referral_number = num;
    IF referral IS NULL THEN
        isok := false;
        answer := xmlelement(name "ERRORS", xmlelement(name "ERR", xmlelement(name "CODE", 400),
            xmlelement(name "COMMENT", 'Не найдено направление на госпитализацию ' || num)))::text;
        RETURN;
    END IF;
    INSERT INTO iszl.cancel_hospitalization_referral (cancelhospitalizationreferralid, referral_number, date_cancel, reason, cancel_source, hospitalizationreferral)
    VALUES (cancel, num, (xpath('/CANCEL_HOSPITALISATION_REFERRAL/DATE_CANCEL/text()', x))[1]::text::timestamp,
        (xpath('/CANCEL_HOSPITALISATION_REFERRAL/REASON/text()', x))[1]::text::integer,
        (xpath('/CANCEL_HOSPITALISATION_REFERRAL/CANCEL_SOURCE/text()', x))[1]::text::integer, referral);
    UPDATE iszl.hospitalization_referral SET cancelhospitalizationreferral = cancel WHERE hospitalizationreferralid = referral;
    isok := true;
END $$;
-- ==== end of the RabbitMQ packets ====

-- ==== Imports by LoadFiles: the procedures of its packages (ImportDataProcessHandler, modes 1-3, 6-9, 24) ====
-- Modes 1, 2, 6, 7, 8 call a file's procedure with FileID, Worker, x (the XML file) and the INOUT Res and Err, read as a
-- row (Err, its second column: <ERRORS><ERR><CODE/><COMMENT/></ERR></ERRORS>, fails the load). The package's file row is
-- made here (the handler keeps its content in the file storage under FileID). A person is the first insured by ENP, else
-- by surname, name and birth date (import_insured).

-- Err's text of one error.
CREATE OR REPLACE FUNCTION import_err(p_code integer, p_comment text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT xmlelement(name "ERRORS", xmlelement(name "ERR", xmlelement(name "CODE", p_code), xmlelement(name "COMMENT", p_comment)))::text
$$;

-- DISP_DIRECT_INFO_FILE (DI<SMO>_<n>): ZL_LIST of ZGLV (VERSION, FILENAME, CODE: the SMO's code) and a ZAP per informing
-- (FAM, IM, OT, DR, ENP, DATE, TIP_INFO), on the person's latest direction.
CREATE OR REPLACE PROCEDURE sp_dispdirectinfoload("FileID" uuid, "Worker" uuid, x xml, INOUT "Res" text DEFAULT NULL, INOUT "Err" text DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_code text := (xpath('/ZL_LIST/ZGLV/CODE/text()', x))[1]::text;
    v_smo uuid := (SELECT s.organizationid FROM iszl.smo s WHERE s.code = v_code ORDER BY s._n LIMIT 1);
    v_loaded integer;
BEGIN
    IF v_smo IS NULL THEN
        "Err" := import_err(904, 'Не найдена СМО с кодом ' || coalesce(v_code, ''));
        RETURN;
    END IF;
    INSERT INTO iszl.disp_direct_info_file (fileid, name, version, receiveddate, createdatetime, worker)
    VALUES ("FileID", (xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text, (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text,
            localtimestamp, localtimestamp, "Worker");
    INSERT INTO iszl.disp_direct_info (_key, date, tip_info, smo, insured, dispdirect)
    SELECT gen_random_uuid(), z.date, z.tip_info, v_smo, i.insured,
           (SELECT d.dispdirectid FROM iszl.disp_direct d WHERE d.insured = i.insured ORDER BY d._n DESC LIMIT 1)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS fam text PATH 'FAM', im text PATH 'IM', dr timestamp PATH 'DR', enp text PATH 'ENP',
                  date timestamp PATH 'DATE', tip_info integer PATH 'TIP_INFO') z
    CROSS JOIN LATERAL (SELECT import_insured(z.enp, z.fam, z.im, z.dr) AS insured) i;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    "Res" := v_loaded::text;
END
$$;

-- DISP_DIRECT_INTERVIEW_FILE (DO<SMO>_<n>): ZL_LIST of ZGLV (VERSION, FILENAME, CODE: the SMO's code) and a ZAP per interview
-- (FAM, IM, OT, DR, ENP, DATE, RESULT), on the person's latest direction.
CREATE OR REPLACE PROCEDURE sp_dispdirectinterviewload("FileID" uuid, "Worker" uuid, x xml, INOUT "Res" text DEFAULT NULL, INOUT "Err" text DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_code text := (xpath('/ZL_LIST/ZGLV/CODE/text()', x))[1]::text;
    v_smo uuid := (SELECT s.organizationid FROM iszl.smo s WHERE s.code = v_code ORDER BY s._n LIMIT 1);
    v_loaded integer;
BEGIN
    IF v_smo IS NULL THEN
        "Err" := import_err(904, 'Не найдена СМО с кодом ' || coalesce(v_code, ''));
        RETURN;
    END IF;
    INSERT INTO iszl.disp_direct_interview_file (fileid, name, version, receiveddate, createdatetime, worker)
    VALUES ("FileID", (xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text, (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text,
            localtimestamp, localtimestamp, "Worker");
    INSERT INTO iszl.disp_direct_interview (dispdirectinterviewid, date, question_date, result, enp, creationdate, smo, insured,
                                            dispdirectinterviewfile, dispdirect)
    SELECT gen_random_uuid(), z.date, z.date, z.result, z.enp, localtimestamp, v_smo, i.insured, "FileID",
           (SELECT d.dispdirectid FROM iszl.disp_direct d WHERE d.insured = i.insured ORDER BY d._n DESC LIMIT 1)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS fam text PATH 'FAM', im text PATH 'IM', dr timestamp PATH 'DR', enp text PATH 'ENP',
                  date timestamp PATH 'DATE', result text PATH 'RESULT') z
    CROSS JOIN LATERAL (SELECT import_insured(z.enp, z.fam, z.im, z.dr) AS insured) i;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    "Res" := v_loaded::text;
END
$$;

-- DN_INFO_FILE (NI<SMO>_<n>): ZL_LIST of ZGLV (VERSION, FILENAME, CODE: the SMO's code) and a ZAP per informing (FAM, IM, OT,
-- DR, ENP, DATE, TIP_INFO, DS).
CREATE OR REPLACE PROCEDURE sp_dninfoload("FileID" uuid, "Worker" uuid, x xml, INOUT "Res" text DEFAULT NULL, INOUT "Err" text DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_code text := (xpath('/ZL_LIST/ZGLV/CODE/text()', x))[1]::text;
    v_file text := (xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text;
    v_loaded integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM iszl.smo s WHERE s.code = v_code) THEN
        "Err" := import_err(904, 'Не найдена СМО с кодом ' || coalesce(v_code, ''));
        RETURN;
    END IF;
    INSERT INTO iszl.dn_info_file (fileid, name, filename, version, code_mo, receiveddate, createdatetime)
    VALUES ("FileID", v_file, v_file, (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text, v_code, localtimestamp, localtimestamp);
    INSERT INTO iszl.dn_info (dninfoid, info_date, info_type, mkb, smo, filename, creationdate, dninfofile, insured)
    SELECT gen_random_uuid(), z.date, z.tip_info, z.ds, v_code, v_file, localtimestamp, "FileID", import_insured(z.enp, z.fam, z.im, z.dr)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS fam text PATH 'FAM', im text PATH 'IM', dr timestamp PATH 'DR', enp text PATH 'ENP',
                  date timestamp PATH 'DATE', tip_info integer PATH 'TIP_INFO', ds text PATH 'DS') z;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    "Res" := v_loaded::text;
END
$$;

-- DN_FACT_FILE (NF<MCOD>_<n>): ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO) and a ZAP per visit (FAM, IM, OT, DR, ENP, DATE_1,
-- DATE_2), on the person's latest dispensary-observation item.
CREATE OR REPLACE PROCEDURE sp_dnfactload("FileID" uuid, "Worker" uuid, x xml, INOUT "Res" text DEFAULT NULL, INOUT "Err" text DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_mo text := (xpath('/ZL_LIST/ZGLV/CODE_MO/text()', x))[1]::text;
    v_file text := (xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text;
    v_loaded integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM iszl.mo m WHERE m.f003mo = v_mo) THEN
        "Err" := import_err(904, 'Не найдена МО с кодом ' || coalesce(v_mo, ''));
        RETURN;
    END IF;
    INSERT INTO iszl.dn_fact_file (fileid, name, filename, version, code_mo, receiveddate, createdatetime)
    VALUES ("FileID", v_file, v_file, (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text, v_mo, localtimestamp, localtimestamp);
    INSERT INTO iszl.dn_fact (dnfactid, date_1, date_2, mo, creationdate, insured, dnitem)
    SELECT gen_random_uuid(), z.date_1, z.date_2, v_mo, localtimestamp, i.insured,
           (SELECT n.dnitemid FROM iszl.dn_item n WHERE n.insured = i.insured ORDER BY n._n DESC LIMIT 1)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS fam text PATH 'FAM', im text PATH 'IM', dr timestamp PATH 'DR', enp text PATH 'ENP',
                  date_1 timestamp PATH 'DATE_1', date_2 timestamp PATH 'DATE_2') z
    CROSS JOIN LATERAL (SELECT import_insured(z.enp, z.fam, z.im, z.dr) AS insured) i;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    "Res" := v_loaded::text;
END
$$;

-- DN_FILE (DN<MCOD>_<n>): ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO) and a ZAP per person observed (ID_PAC, FAM, IM, OT, DR,
-- ENP, DS, DATE_IN): the MO's dispensary-observation items.
CREATE OR REPLACE PROCEDURE sp_dnfileload("FileID" uuid, "Worker" uuid, x xml, INOUT "Res" text DEFAULT NULL, INOUT "Err" text DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_mo text := (xpath('/ZL_LIST/ZGLV/CODE_MO/text()', x))[1]::text;
    v_file text := (xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text;
    v_loaded integer;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM iszl.mo m WHERE m.f003mo = v_mo) THEN
        "Err" := import_err(904, 'Не найдена МО с кодом ' || coalesce(v_mo, ''));
        RETURN;
    END IF;
    INSERT INTO iszl.dn_file (fileid, name, filename, version, code_mo, receiveddate, createdatetime, worker)
    VALUES ("FileID", v_file, v_file, (xpath('/ZL_LIST/ZGLV/VERSION/text()', x))[1]::text, v_mo, localtimestamp, localtimestamp, "Worker");
    INSERT INTO iszl.dn_item (dnitemid, id_pac, fam, im, ot, dr, enp, diagnosis, date_in, mo_in, filename, creationdate, dnfile, insured)
    SELECT gen_random_uuid(), z.id_pac, z.fam, z.im, z.ot, z.dr, z.enp, z.ds, z.date_in, v_mo, v_file, localtimestamp, "FileID",
           import_insured(z.enp, z.fam, z.im, z.dr)
    FROM xmltable('/ZL_LIST/ZAP' PASSING x COLUMNS id_pac text PATH 'ID_PAC', fam text PATH 'FAM', im text PATH 'IM', ot text PATH 'OT',
                  dr timestamp PATH 'DR', enp text PATH 'ENP', ds text PATH 'DS', date_in timestamp PATH 'DATE_IN') z;
    GET DIAGNOSTICS v_loaded = ROW_COUNT;
    "Res" := v_loaded::text;
END
$$;

-- Identification ("матрешка", modes 3 and 9): ID<MCOD>_<n> / IN<MCOD>_<n>, ZL_LIST of ZGLV (VERSION, FILENAME, CODE_MO) and a
-- PERS per person (ID_PAC, FAM, IM, OT, DR, ENP). The handler reads the CALL's row: the answer's file name (R in place of the
-- first letter), its XML (a PERS per person with the insured's ENP and names when found, and the person's direction of the
-- year or DN item, by mode) and the MO's code.
CREATE OR REPLACE FUNCTION import_ident(x xml, p_dn boolean) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT xmlelement(name "ZL_LIST",
               xmlelement(name "ZGLV", xmlelement(name "FILENAME", 'R' || substr((xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text, 2))),
               xmlagg(xmlelement(name "PERS", xmlelement(name "ID_PAC", p.id_pac), xmlelement(name "RESULT", (i.insuredid IS NOT NULL)::integer),
                                 xmlelement(name "ENP", i.enp), xmlelement(name "FAM", i.lastname), xmlelement(name "IM", i.firstname),
                                 xmlelement(name "OT", i.patronymic), xmlelement(name "DR", i.birthday::date),
                                 xmlelement(name "ID", CASE WHEN p_dn THEN (SELECT n.dnitemid FROM iszl.dn_item n WHERE n.insured = i.insuredid ORDER BY n._n DESC LIMIT 1)
                                                            ELSE (SELECT d.dispdirectid FROM iszl.disp_direct d WHERE d.insured = i.insuredid
                                                                  AND d.year = extract(year FROM localtimestamp) ORDER BY d._n DESC LIMIT 1) END))
                      ORDER BY p.n))::text
    FROM xmltable('/ZL_LIST/PERS' PASSING x COLUMNS n FOR ORDINALITY, id_pac text PATH 'ID_PAC', fam text PATH 'FAM', im text PATH 'IM',
                  dr timestamp PATH 'DR', enp text PATH 'ENP') p
    LEFT JOIN iszl.insured i ON i.insuredid = import_insured(p.enp, p.fam, p.im, p.dr)
$$;

CREATE OR REPLACE PROCEDURE sp_dispdirectident(INOUT replaced_filename text, INOUT "identificationResult" text, INOUT "mCod" text, x xml)
LANGUAGE plpgsql AS $$
BEGIN
    replaced_filename := 'R' || substr((xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text, 2);
    "identificationResult" := import_ident(x, false);
    "mCod" := (xpath('/ZL_LIST/ZGLV/CODE_MO/text()', x))[1]::text;
END
$$;

CREATE OR REPLACE PROCEDURE sp_dnitemident(INOUT replaced_filename text, INOUT "identificationResult" text, INOUT "mCod" text, x xml)
LANGUAGE plpgsql AS $$
BEGIN
    replaced_filename := 'R' || substr((xpath('/ZL_LIST/ZGLV/FILENAME/text()', x))[1]::text, 2);
    "identificationResult" := import_ident(x, true);
    "mCod" := (xpath('/ZL_LIST/ZGLV/CODE_MO/text()', x))[1]::text;
END
$$;

-- DISP_DIRECT_GIS (mode 24, GD<MCOD>_<n>.zip holding GD<MCOD>_<n>.xlsx): the sheet's rows, a header row (CODE_MO, ENP, FAM, IM,
-- OT, DR as yyyy-MM-dd) first, loaded into idb.disp_direct_gis in the same transaction, become directions of the current year
-- (DispBase lists them). Called with CurrentDateTime, UserID, IntegrationMessage and FileName; answers through its refcursor a
-- row (Res, Err), Err failing the load.
CREATE OR REPLACE PROCEDURE sp_dispdirectgisload("CurrentDateTime" timestamp, "UserID" uuid, "IntegrationMessage" uuid, "FileName" text,
                                                 INOUT answer refcursor DEFAULT NULL)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE
    v_unknown text := (SELECT min(g.code_mo) FROM idb.disp_direct_gis g WHERE NOT EXISTS (SELECT 1 FROM iszl.mo m WHERE m.f003mo = g.code_mo));
    v_loaded integer := 0;
BEGIN
    IF v_unknown IS NULL THEN
        INSERT INTO iszl.disp_direct (dispdirectid, fam, im, ot, dr, enp, year, filename, creationdate, mo, f003mo, insured)
        SELECT gen_random_uuid(), g.fam, g.im, g.ot, g.dr::timestamp, g.enp, extract(year FROM "CurrentDateTime")::integer, "FileName",
               "CurrentDateTime", m.organizationid, g.code_mo, import_insured(g.enp, g.fam, g.im, g.dr::timestamp)
        FROM idb.disp_direct_gis g JOIN LATERAL (SELECT m.organizationid FROM iszl.mo m WHERE m.f003mo = g.code_mo ORDER BY m._n LIMIT 1) m ON true;
        GET DIAGNOSTICS v_loaded = ROW_COUNT;
    END IF;
    OPEN answer FOR SELECT v_loaded::text AS "Res", CASE WHEN v_unknown IS NOT NULL THEN import_err(904, 'Не найдена МО с кодом ' || v_unknown) END AS "Err";
END
$$;
-- ==== end of LoadFiles' imports ====
