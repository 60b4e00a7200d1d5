-- SQL Server stand-in for CaldaLia: the SCA database in PostgreSQL (tables, function and procedures
-- that the viewer calls). Procedures are set-returning functions that the stand-in calls by name.
DROP SCHEMA IF EXISTS public CASCADE;
CREATE SCHEMA public;

CREATE TABLE Clientes (Id_Cliente int PRIMARY KEY, Id_Cliente_Externo varchar(20), Razon_Social varchar(100),
  Tipo_Persona char(1) DEFAULT 'F', Foto varchar(260) DEFAULT '', Ult_Cuota_Paga date, Categoria varchar(30));
CREATE TABLE Clientes_Fotos (Id_Cliente int PRIMARY KEY, Foto bytea);
CREATE TABLE CD_Accesos (Id_Acceso int PRIMARY KEY, Descripcion varchar(50));
CREATE TABLE CD_Controladores (Id_Controlador int PRIMARY KEY, Descripcion varchar(50), Id_Acceso int);
CREATE TABLE CD_ES (Id_Es serial PRIMARY KEY, Tipo char(1), Fecha timestamp DEFAULT LOCALTIMESTAMP(0), Id_Cliente int,
  Id_Acceso int, Id_Controlador int, Resultado char(1), Observacion text, Origen varchar(20), Credencial varchar(20));
CREATE TABLE CD_Log (Id_Log serial PRIMARY KEY, Tipo varchar(10), Fecha timestamp DEFAULT LOCALTIMESTAMP(0), Descripcion text);

-- The person's extra data, parts joined with '$'; NULL for an unknown person.
CREATE FUNCTION CF_SCA_DatosAdicionales(pId_Cliente int, pOpcion int, pFecha timestamp) RETURNS text LANGUAGE sql AS $$
  SELECT 'Categoría: ' || COALESCE(Categoria, '') || '$' || 'U.C.P.: ' || COALESCE(to_char(Ult_Cuota_Paga, 'DD-MM-YYYY'), 'sin pagos')
  FROM Clientes WHERE Id_Cliente = pId_Cliente $$;

-- 'A' with a non-empty access list, 'C' with a non-empty controller list, else no filter.
CREATE FUNCTION SCA_Filtro(pId_Acceso int, pId_Controlador int, pTipo_Filtro text, pId_Accesos text, pId_Controladores text)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN pTipo_Filtro = 'A' AND COALESCE(pId_Accesos, '') <> ''
              THEN pId_Acceso::text = ANY (string_to_array(replace(pId_Accesos, ' ', ''), ','))
              WHEN pTipo_Filtro = 'C' AND COALESCE(pId_Controladores, '') <> ''
              THEN pId_Controlador::text = ANY (string_to_array(replace(pId_Controladores, ' ', ''), ','))
              ELSE true END $$;

CREATE FUNCTION CP_SCA_Rpt_Resumen(pFecha timestamp, pMostrar_Entrada_EntSal text, pTipo_Filtro text, pId_Accesos text, pId_Controladores text)
RETURNS TABLE ("Acceso" varchar, "Tipo" text, "Satisfactorios" int, "Erroneos" int, "Total" int) LANGUAGE sql AS $$
  SELECT CA.Descripcion, CASE WHEN CE.Tipo = 'E' THEN 'ENTRADA' ELSE 'SALIDA' END,
         (COUNT(*) FILTER (WHERE CE.Resultado = 'S'))::int, (COUNT(*) FILTER (WHERE CE.Resultado IS DISTINCT FROM 'S'))::int, COUNT(*)::int
  FROM CD_ES CE JOIN CD_Accesos CA ON CA.Id_Acceso = CE.Id_Acceso
  WHERE CE.Fecha::date = pFecha::date AND (CE.Tipo = 'E' OR pMostrar_Entrada_EntSal = 'ES')
    AND SCA_Filtro(CE.Id_Acceso, CE.Id_Controlador, pTipo_Filtro, pId_Accesos, pId_Controladores)
  GROUP BY CA.Descripcion, 2 ORDER BY 1, 2 $$;

CREATE FUNCTION CP_Browse_CD_ES_Log(pFecha_Desde timestamp, pFecha_Hasta timestamp, pId_Cliente int, pTipo text, pResultado text,
  pTipo_Filtro text, pId_Accesos text, pId_Controladores text)
RETURNS TABLE ("Codigo" int, "Tipo" text, "Origen" varchar, "Credencial" varchar, "Pers_Cod" int, "Pers_Nro_Socio" varchar,
  "Pers_Nombre" varchar, "Pers_Categ" varchar, "Fecha" text, "Hora" text, "Resultado" text, "Observacion" text,
  "Id_Acceso" int, "Acceso" varchar, "Id_Controlador" int, "Controlador" varchar) LANGUAGE sql AS $$
  SELECT CE.Id_Es, CE.Tipo::text, CE.Origen, CE.Credencial, CE.Id_Cliente, CL.Id_Cliente_Externo, CL.Razon_Social, CL.Categoria,
         to_char(CE.Fecha, 'DD/MM/YYYY'), to_char(CE.Fecha, 'HH24:MI:SS'),
         CASE WHEN CE.Resultado = 'S' THEN 'Satisfactorio' ELSE 'ERRONEO' END, CE.Observacion,
         CE.Id_Acceso, CA.Descripcion, CE.Id_Controlador, CC.Descripcion
  FROM CD_ES CE LEFT JOIN Clientes CL ON CL.Id_Cliente = CE.Id_Cliente
       LEFT JOIN CD_Accesos CA ON CA.Id_Acceso = CE.Id_Acceso
       LEFT JOIN CD_Controladores CC ON CC.Id_Controlador = CE.Id_Controlador
  WHERE CE.Fecha::date BETWEEN pFecha_Desde::date AND pFecha_Hasta::date
    AND (COALESCE(pId_Cliente, 0) = 0 OR CE.Id_Cliente = pId_Cliente)
    AND (COALESCE(pTipo, 'ES') = 'ES' OR CE.Tipo = pTipo)
    AND (COALESCE(pResultado, '') = '' OR (pResultado = 'S') = (CE.Resultado IS NOT DISTINCT FROM 'S'))
    AND SCA_Filtro(CE.Id_Acceso, CE.Id_Controlador, pTipo_Filtro, pId_Accesos, pId_Controladores)
  ORDER BY CE.Id_Es $$;

-- Tells the stand-in of every change to a table that a subscribed query may read (query notifications).
CREATE FUNCTION SCA_Avisar() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN PERFORM pg_notify('sca_cambios', lower(TG_TABLE_NAME)); RETURN NULL; END $$;
CREATE TRIGGER avisar AFTER INSERT OR UPDATE OR DELETE ON CD_ES FOR EACH STATEMENT EXECUTE FUNCTION SCA_Avisar();
CREATE TRIGGER avisar AFTER INSERT OR UPDATE OR DELETE ON Clientes FOR EACH STATEMENT EXECUTE FUNCTION SCA_Avisar();
CREATE TRIGGER avisar AFTER INSERT OR UPDATE OR DELETE ON CD_Accesos FOR EACH STATEMENT EXECUTE FUNCTION SCA_Avisar();
CREATE TRIGGER avisar AFTER INSERT OR UPDATE OR DELETE ON CD_Controladores FOR EACH STATEMENT EXECUTE FUNCTION SCA_Avisar();
