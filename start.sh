#!/usr/bin/env bash
# Builds the site and serves it at http://127.0.0.1:8080/: nginx in front of mono-fastcgi-server4
# (port 9000), both in the foreground; stopping this script stops both.
set -e
cd "$(dirname "$0")"
dotnet build -v q -nologo Site.csproj >&2
site=$PWD
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off; pid $run/nginx.pid; error_log $run/error.log;
events {}
http {
    access_log off; client_body_temp_path $run/body; fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy; uwsgi_temp_path $run/uwsgi; scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:8080;
        location / {
            root $site; fastcgi_pass 127.0.0.1:9000; include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
fastcgi-mono-server4 /applications=/:$site/ /socket=tcp:127.0.0.1:9000 &
nginx -c "$run/nginx.conf" &
wait -n
