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
