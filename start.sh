#!/usr/bin/env bash
# 编译并启动站点：fastcgi-mono-server4 承载网站目录，nginx 在前，只听 127.0.0.1:${PORT:-8080}
set -e
cd "$(dirname "$0")"
web=$PWD/Oblaza.Web
run=$(mktemp -d)
dotnet build Oblaza.slnx -nologo -v q
[ -f "$web/App_Data/TeacherInfo.db" ] || sqlite3 "$web/App_Data/TeacherInfo.db" < "$web/App_Data/TeacherInfo.sql"
fastcgi-mono-server4 /applications=/:"$web" /socket=unix:"$run/fcgi.sock" &
trap 'kill $!; rm -rf "$run"' EXIT
sed "s|@PORT@|${PORT:-8080}|; s|@RUN@|$run|; s|@WEB@|$web|" nginx.conf > "$run/nginx.conf"
nginx -e stderr -p "$run" -c "$run/nginx.conf"
