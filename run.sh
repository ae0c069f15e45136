#!/bin/sh
# Starts the site: nginx on 127.0.0.1:$PORT (default 8080) passes every request to
# fastcgi-mono-server4, which compiles and runs the pages of the site folder ($1, default site/).
cd "$(dirname "$0")"
SITE=$(realpath "${1:-site}")
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1))}
RUN=$(mktemp -d)
chmod 777 "$RUN"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    charset utf-8;
    client_max_body_size 20m;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        index Default.aspx index.html;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
export MONO_IOMAP=all TMPDIR="$RUN"
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT &
nginx -c "$RUN/nginx.conf" &
trap 'kill $! $(jobs -p) 2>/dev/null' INT TERM
wait
