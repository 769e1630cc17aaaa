#!/bin/bash
cd "$(dirname "$0")"
PGPASSWORD=postgres psql -qh 127.0.0.1 -U postgres mantenimiento <<'SQL' || exit 1
TRUNCATE alerta, equipo;
INSERT INTO equipo VALUES (1, 'Bomba', 1, 2), (2, 'Motor', 3, 4), (3, 'Valvula', 5, 6);
INSERT INTO alerta (idequipo, fecha, color, descripcion, activa) VALUES (2, '1700-01-01', 'Verde', 'Vieja', true),
 (1, '2026-01-01', 'Rojo', 'Fuga', true), (1, '2026-01-02', 'Verde', 'Ruido', true), (1, '2026-01-03', 'Rojo', 'Off', false);
SQL
setsid ./run.sh > run.log 2>&1 &
trap "kill -- -$!" EXIT
for i in {1..150}; do curl -sf localhost:8080/Home/Totales > /dev/null && break; sleep 2; done
pass=0 fail=0
while read url want; do
  got=$(curl -s -w %{http_code} "localhost:8080$url" | sed -E 's/"[A-Za-z]+"://g; s/"[^"]*Date[^"]*",//g' | tr -d '"\n')
  if [[ $got == *"$want"* ]]; then ((++pass)); else ((++fail)); echo "FAIL $url: $got"; fi
done <<'EOF2'
/Home/Views [{1,Bomba,Rojo,1},{1,Bomba,Verde,1},{2,Motor,Verde,1}]
/Home/Detalle?color=Verde&searchText=bOM [{1,Bomba,Verde,Ruido}]
/Home/Detalle [{2,Motor,Verde,Vieja},{1,Bomba,Rojo,Fuga},{1,Bomba,Verde,Ruido}]
/Home/Totales [{Rojo,1},{Verde,1}]
/Home/LayoutAlertas [{1,Bomba,1,2,2},{2,Motor,3,4,1},{3,Valvula,5,6,0}]
/ Alertas</h1><iframe src=/Home/Views></iframe>200
/Dashboard Totales</h1><iframe src=/Home/Totales></iframe>200
/Home/Layout Layout</h1><iframe src=/Home/LayoutAlertas></iframe>200
/Home/Datefilter?IdEquipo=2 Vieja</td></tr></table>200
/Home/About description page.200
/Home/Contact contact page.200
/Home/Datefilter Error</h1>500
EOF2
echo "$pass passed, $fail failed"
((fail == 0))
