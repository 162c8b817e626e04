#!/bin/bash
# Serves the site at http://127.0.0.1:PORTA/ (8080 by default) with fastcgi-mono-server4 behind nginx,
# in the foreground until Ctrl-C. Usage: ./start.sh [PORTA] [SITE]
set -e
RAIZ=$(cd "$(dirname "$0")" && pwd)
PORTA=${1:-8080}
SITE=$(cd "${2:-$RAIZ/src/_SRC/CFNCONTEUDO.COM}" && pwd)
TEMP=$(mktemp -d)

dotnet build "$RAIZ/src/PubliteNET" -o "$SITE/Bin" -nologo -v q
mkdir -p "$SITE/App_Data"
[ -f "$SITE/App_Data/portal.db" ] || sqlite3 "$SITE/App_Data/portal.db" < "$RAIZ/src/PubliteNET/schema.sql"

cat > "$TEMP/nginx.conf" <<CONF
pid $TEMP/nginx.pid;
events {}
http {
    client_body_temp_path $TEMP/body;
    proxy_temp_path $TEMP/proxy;
    fastcgi_temp_path $TEMP/fastcgi;
    uwsgi_temp_path $TEMP/uwsgi;
    scgi_temp_path $TEMP/scgi;
    access_log off;
    server {
        listen 127.0.0.1:$PORTA;
        root $SITE;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((PORTA + 1));
        }
    }
}
CONF

trap 'kill $MONO $NGINX 2>/dev/null; rm -rf "$TEMP"' EXIT
trap 'exit' INT TERM
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$((PORTA + 1)) &
MONO=$!
nginx -p "$TEMP" -c "$TEMP/nginx.conf" -e stderr -g 'daemon off;' &
NGINX=$!
echo "Portal Exemplo em http://127.0.0.1:$PORTA/"
wait $NGINX
