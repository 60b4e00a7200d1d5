-- SQL Server stand-in for CaldaLia: a small sample data set of today (accesses, controllers, people, movements, log).
INSERT INTO CD_Accesos VALUES (1, 'Acceso Principal'), (2, 'Acceso Pileta');
INSERT INTO CD_Controladores VALUES (1, 'Molinete 1', 1), (2, 'Molinete 2', 1), (3, 'Molinete Pileta', 2);
INSERT INTO Clientes VALUES
  (101, 'S-0101', 'PEREZ, JUAN', 'F', '', CURRENT_DATE - 10, 'ACTIVO'),
  (102, 'S-0102', 'GOMEZ, MARIA', 'F', '/no/existe/gomez.jpg', NULL, 'CADETE'),
  (103, 'S-0103', 'LOPEZ, ANA', 'F', '', CURRENT_DATE - 40, 'VITALICIO'),
  (900, 'E-0900', 'PROVEEDOR S.A.', 'J', '', NULL, 'EMPRESA');
INSERT INTO Clientes_Fotos VALUES (101, decode('iVBORw0KGgoAAAANSUhEUgAAAEAAAABACAMAAACdt4HsAAAABGdBTUEAALGPC/xhBQAAACBjSFJNAAB6JgAAgIQAAPoAAACA6AAAdTAAAOpgAAA6mAAAF3CculE8AAAACVBMVEVGgrRwnsX7/P0N3Ez8AAAAB3RJTUUH6gwOBzs1MWo16AAAALNJREFUWMPtlcESAjEIQ0v+/6OdHV0dXSiB6MUh97wGWuhao9EolRkOWdePl6wOeZz+JJT9+FQ/fotg0Aiuv9IH+JIBdARTAYgALCEC0E34A4B8Cz97SDxgqX55GvV94BCK/guh7H/vQ8N+Z1jt/TgEwTs6dH6P1vhar9NQZHjDVMkhbqRoo5EhYjs5FIBGQCapgLyTuT+JQPi3BCbAtgjKv4ugArgKvgAIm0D64wgD6N3CDSHeCY9jX2n3AAAAJXRFWHRkYXRlOmNyZWF0ZQAyMDI2LTEyLTE0VDA3OjU5OjQ5KzAwOjAw3cpM+AAAACV0RVh0ZGF0ZTptb2RpZnkAMjAyNi0xMi0xNFQwNzo1OTo0OSswMDowMKyX9EQAAAAASUVORK5CYII=', 'base64'));
INSERT INTO CD_ES (Tipo, Fecha, Id_Cliente, Id_Acceso, Id_Controlador, Resultado, Observacion, Origen, Credencial) VALUES
  ('E', LOCALTIMESTAMP(0) - interval '3 hours', 101, 1, 1, 'S', 'Acceso habilitado', 'TARJETA', '0001'),
  ('E', LOCALTIMESTAMP(0) - interval '2 hours', 102, 1, 2, 'N', 'Cuota impaga', 'TARJETA', '0002'),
  ('S', LOCALTIMESTAMP(0) - interval '1 hours', 101, 1, 1, 'S', 'Salida', 'TARJETA', '0001'),
  ('E', LOCALTIMESTAMP(0) - interval '30 minutes', 103, 2, 3, 'S', 'Acceso habilitado', 'HUELLA', '0003');
INSERT INTO CD_Log (Tipo, Fecha, Descripcion) VALUES
  ('INFO', LOCALTIMESTAMP(0) - interval '4 hours', 'Inicio del servicio de controladores'),
  ('ERROR', LOCALTIMESTAMP(0) - interval '2 hours', 'Molinete 2: tarjeta 0002 rechazada');
